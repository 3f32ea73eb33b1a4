/*
 * Lays out the feedback page in code: a title bar, a heading, a repeated list of feedback items,
 * and Send and Skip controls bound to the view model.
 */
using BraraTra.Controls;
using BraraTra.Models;
using BraraTra.Templates;
using Xamarin.Forms;

namespace BraraTra.Views
{
    /// <inheritdoc />
    public partial class FeedbackView : ContentPage
    {
        FeedbackView self;

        /// <summary>
        /// Builds the page in code. The "Feedbacks", "SendCommand" and "SkipCommand" bindings
        /// resolve against this page's BindingContext, and the title bar hides its back button.
        /// </summary>
        private void InitializeComponent()
        {
            self = this;

            Style = (Style)Application.Current.Resources["ContentPageStyle"];
            FlowDirection = DynamicUi.FlowDirection;
            BackgroundColor = DynamicUi.BizTextColor;

            var rootGrid = new Grid
            {
                RowSpacing = 0,
                BackgroundColor = (Color)Application.Current.Resources["Background"],
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };

            var navigationBar = new NavigationBar();
            Grid.SetRow(navigationBar, 0);
            navigationBar.SetValue(NavigationBar.TitleProperty, Local.Feedback);
            navigationBar.SetValue(NavigationBar.HasBackButtonProperty, false);
            navigationBar.SetValue(NavigationBar.HorizontalImageRotationProperty, DynamicUi.HorizontalImageRotation);
            rootGrid.Children.Add(navigationBar);

            var scrollView = new ScrollView();
            Grid.SetRow(scrollView, 1);

            var contentGrid = new Grid
            {
                RowSpacing = 20,
                Padding = new Thickness(0, 60),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var titleLabel = new Label
            {
                Text = Local.WhatYouThinkAbout,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(10, 0),
                TextColor = DynamicUi.BizTextColor,
                FontSize = (double)Application.Current.Resources["Large"]
            };
            Grid.SetRow(titleLabel, 0);
            contentGrid.Children.Add(titleLabel);

            var feedbackList = new RepeaterView
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(feedbackList, 1);
            feedbackList.SetBinding(RepeaterView.ItemsSourceProperty, "Feedbacks");

            feedbackList.SetValue(RepeaterView.ItemTemplateProperty, new DataTemplate(LoadFeedbackTemplate));
            contentGrid.Children.Add(feedbackList);

            var buttonStack = new StackLayout
            {
                Spacing = 12
            };
            Grid.SetRow(buttonStack, 2);

            var sendButton = new Button
            {
                Text = Local.Send,
                Style = (Style)Application.Current.Resources["RoundedButtonStyle"],
                BackgroundColor = DynamicUi.BizTextColor,
                TextColor = (Color)Application.Current.Resources["OnPrimary"],
                Padding = new Thickness(70, 10),
                FontAttributes = FontAttributes.Bold
            };
            sendButton.SetBinding(Button.CommandProperty, "SendCommand");
            if (Device.RuntimePlatform == Device.Android)
                sendButton.CornerRadius = 30;
            else if (Device.RuntimePlatform == Device.iOS)
                sendButton.CornerRadius = 20;
            buttonStack.Children.Add(sendButton);

            var skipLabel = new Label
            {
                Text = Local.Skip,
                TextDecorations = TextDecorations.Underline,
                FontAttributes = FontAttributes.None,
                FontSize = (double)Application.Current.Resources["Medium"],
                TextColor = (Color)Application.Current.Resources["OnBackground"],
                HorizontalOptions = LayoutOptions.Center
            };
            var skipTap = new TapGestureRecognizer();
            skipTap.SetBinding(TapGestureRecognizer.CommandProperty, "SkipCommand");
            skipLabel.GestureRecognizers.Add(skipTap);
            buttonStack.Children.Add(skipLabel);

            contentGrid.Children.Add(buttonStack);
            scrollView.Content = contentGrid;
            rootGrid.Children.Add(scrollView);

            Content = rootGrid;
        }
    }
}
