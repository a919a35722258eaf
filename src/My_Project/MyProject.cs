namespace My
{

    /// <summary> 
    /// MyProject
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal static class MyProject
    {
        private static readonly MyApplication m_Application = new MyApplication();
        private static readonly MyComputer m_Computer = new MyComputer();

        [System.Diagnostics.DebuggerHidden()]
        internal static MyApplication Application
        {
            get
            {
                return m_Application;
            }
        }

        [System.Diagnostics.DebuggerHidden()]
        internal static MyComputer Computer
        {
            get
            {
                return m_Computer;
            }
        }
    }
}
