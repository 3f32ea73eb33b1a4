// The per-thread instance holder that the VB My classes of the launcher (MyWpfExtension) read
// through global::MyProject.ThreadSafeObjectProvider<T>; 003's My/MyProject.Designer.cs holds the
// same class nested in its own MyProject.
[global::Microsoft.VisualBasic.HideModuleName()]
internal sealed class MyProject
{
    [global::System.Runtime.InteropServices.ComVisible(false)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class ThreadSafeObjectProvider<T> where T : new()
    {
        internal T GetInstance
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                if (m_ThreadStaticValue == null)
                {
                    m_ThreadStaticValue = new T();
                }

                return m_ThreadStaticValue;
            }
        }

        [global::System.ThreadStatic()]
        private static T m_ThreadStaticValue;
    }
}
