namespace Rallerel.Herkules.SharedInterfaces.Scripting
{
    /// <summary>
    /// Identifies the scripting language.
    /// </summary>
    public enum ScriptingLanguage : int
    {
        /// <summary>
        /// Specifies a scripting language based on the C# programming language.
        /// </summary>
        CSharp = 0,

        /// <summary>
        /// Specifies a scripting language based on Visual Basic.NET.
        /// </summary>
        VisualBasic = 1,

        /// <summary>
        /// Specifies a scripting language based on JavaScript.
        /// </summary>
        JScript = 2
    }
}
