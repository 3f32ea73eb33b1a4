using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace BraraTra;



[DesignerGenerated()]

public partial class BackgroundWindow : Window
{

    public bool BraraTraActive = false;

    // event handlers
    public BackgroundWindow()
    {
        // Handlers are attached before InitializeComponent, so the events raised while the window
        // loads and first shows already reach them.
        this.Deactivated += MSBackGroundWindow_Deactivated;
        this.GotFocus += MSBackGroundWindow_GotFocus;
        this.Activated += MSBackGroundWindow_Activated;
        this.GotKeyboardFocus += MSBackGroundWindow_GotKeyboardFocus;
        this.MouseUp += MSBackGroundWindow_MouseUp;

        this.InitializeComponent();
    }

    // called when main background is activated
    private void MSBackGroundWindow_Activated(object sender, EventArgs e)
    {
        // Activation, deactivation, keyboard focus and mouse up all start the same storyboard, so
        // several can fire together and each restarts it.
        this.MSBackGroundFadeOut();
    }

    // called when main background, behind the child window is deactivated
    private void MSBackGroundWindow_Deactivated(object sender, EventArgs e)
    {
        this.MSBackGroundFadeOut();
    }

    // when main background gets focus
    private void MSBackGroundWindow_GotFocus(object sender, RoutedEventArgs e)
    {
    }

    // fading background out when operating braratra child
    public void MSBackGroundFadeOut()
    {
        // FindResource throws if the key is absent, so the FadeOut key in the window resources
        // must not be renamed.
        var fadeOut = (System.Windows.Media.Animation.Storyboard)this.FindResource("FadeOut");
        this.BeginStoryboard(fadeOut);
    }

    // fading bkg back in from its faded state
    public void MSBackGroundFadeIn()
    {
        // FadeIn is begun directly, so it replaces a running FadeOut on the same properties rather
        // than waiting for it to finish.
        var fadeIn = (System.Windows.Media.Animation.Storyboard)this.FindResource("FadeIn");
        this.BeginStoryboard(fadeIn);
    }

    private void MSBackGroundWindow_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        this.MSBackGroundFadeOut();
    }

    private void MSBackGroundWindow_MouseUp(object sender, MouseButtonEventArgs e)
    {
        this.MSBackGroundFadeOut();
    }
}
