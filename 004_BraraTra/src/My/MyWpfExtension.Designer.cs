namespace BraraTra.My {
    [Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    internal sealed class MyWpfExtension {

        private static global::MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.Devices.Computer> s_Computer = new global::MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.Devices.Computer>();

        internal static global::BraraTra.Application Application {
            get {
                return ((global::BraraTra.Application)(global::System.Windows.Application.Current));
            }
        }

        internal static global::Microsoft.VisualBasic.Devices.Computer Computer {
            get {
                return MyWpfExtension.s_Computer.GetInstance;
            }
        }

        private static global::MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> s_User = new global::MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();

        internal static global::Microsoft.VisualBasic.ApplicationServices.User User {
            get {
                return MyWpfExtension.s_User.GetInstance;
            }
        }

        private static global::MyProject.ThreadSafeObjectProvider<MyWpfExtension.MyWindows> s_Windows = new global::MyProject.ThreadSafeObjectProvider<MyWpfExtension.MyWindows>();

        internal static MyWpfExtension.MyWindows Windows {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return MyWpfExtension.s_Windows.GetInstance;
            }
        }

        private static global::MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.Logging.Log> s_Log = new global::MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.Logging.Log>();

        internal static global::Microsoft.VisualBasic.Logging.Log Log {
            get {
                return MyWpfExtension.s_Log.GetInstance;
            }
        }

        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Window", "Create__Instance__", "Dispose__Instance__", "My.MyWpfExtenstionModule.Windows")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class MyWindows {

            [global::System.ThreadStaticAttribute()]
            private static global::System.Collections.Hashtable s_WindowBeingCreated;

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyWindows() {
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(o);
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new global::System.Type GetType() {
                return typeof(MyWpfExtension.MyWindows);
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }

            public BraraTra.BackgroundWindow m_MSBackGroundWindow;

            public BraraTra.BackgroundWindow MSBackGroundWindow {
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_MSBackGroundWindow = MyWpfExtension.MyWindows.Create__Instance__<BraraTra.BackgroundWindow>(this.m_MSBackGroundWindow);
                    return this.m_MSBackGroundWindow;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_MSBackGroundWindow)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_MSBackGroundWindow);
                }
            }

            public BraraTra.ServiceWindow m_MSServiceWindow;

            public BraraTra.ServiceWindow MSServiceWindow {
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_MSServiceWindow = MyWpfExtension.MyWindows.Create__Instance__<BraraTra.ServiceWindow>(this.m_MSServiceWindow);
                    return this.m_MSServiceWindow;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_MSServiceWindow)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_MSServiceWindow);
                }
            }

            public BraraTra.BraraTraDialog m_SMDialog;

            public BraraTra.BraraTraDialog SMDialog {
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_SMDialog = MyWpfExtension.MyWindows.Create__Instance__<BraraTra.BraraTraDialog>(this.m_SMDialog);
                    return this.m_SMDialog;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_SMDialog)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_SMDialog);
                }
            }

            public BraraTra.SMOSD m_SMOSD;

            public BraraTra.SMOSD SMOSD {
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_SMOSD = MyWpfExtension.MyWindows.Create__Instance__<BraraTra.SMOSD>(this.m_SMOSD);
                    return this.m_SMOSD;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_SMOSD)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_SMOSD);
                }
            }

            [global::System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T Instance) where T : global::System.Windows.Window, new() {
                if ((Instance == null)) {
                    if ((global::BraraTra.My.MyWpfExtension.MyWindows.s_WindowBeingCreated != null)) {
                        if (global::BraraTra.My.MyWpfExtension.MyWindows.s_WindowBeingCreated.ContainsKey(typeof(T))) {
                            throw new global::System.InvalidOperationException("The window cannot be accessed via My.Windows from the Window constructor.");
                        }
                    }
                    else {
                        global::BraraTra.My.MyWpfExtension.MyWindows.s_WindowBeingCreated = new global::System.Collections.Hashtable();
                    }
                    global::BraraTra.My.MyWpfExtension.MyWindows.s_WindowBeingCreated.Add(typeof(T), null);
                    try {
                        return new T();
                    }
                    finally {
                        global::BraraTra.My.MyWpfExtension.MyWindows.s_WindowBeingCreated.Remove(typeof(T));
                    }
                }
                return Instance;
            }

            [global::System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) where T : global::System.Windows.Window {
                instance = null;
            }
        }
    }
}
