namespace DraveLio.My;

[Microsoft.VisualBasic.HideModuleName()]
[System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
internal sealed class MyProject
{
    [System.Diagnostics.DebuggerHidden()]
    [System.ComponentModel.Design.HelpKeyword("My.Computer")]
    internal static MyComputer Computer
    {
        get
        {
            return m_ComputerObjectProvider.GetInstance;
        }
    }

    private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();

    [System.Runtime.InteropServices.ComVisible(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class ThreadSafeObjectProvider<T> where T : new()
    {
        internal T GetInstance
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                if (m_ThreadStaticValue == null)
                {
                    m_ThreadStaticValue = new T();
                }

                return m_ThreadStaticValue;
            }
        }

        [System.ThreadStatic()]
        private static T m_ThreadStaticValue;
    }
}
