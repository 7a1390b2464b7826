using System;
using Microsoft.VisualStudio.Shell;

namespace CYNOTEC.Controls
{
    /// <summary>
    /// Registers the assembly of the class that carries it so that Visual Studio lists its
    /// controls in a toolbox tab of the given name
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ProvideToolboxControlAttribute : RegistrationAttribute
    {
        private const string _toolboxControlsInstallerPath = "ToolboxControlsInstaller";
        private readonly string _name;
        private readonly bool _areWPFControls;

        //----------------------------------------------------------------------------------------
        #region Constructor
        /// <summary>
        /// A toolbox tab named name, for WPF controls when areWPFControls is true
        /// </summary>
        public ProvideToolboxControlAttribute(string name, bool areWPFControls)
        {
            _name = name;
            _areWPFControls = areWPFControls;
        }
        #endregion

        //----------------------------------------------------------------------------------------
        #region Public methods

        /// <summary>
        /// Create the key ToolboxControlsInstaller\assembly full name with the tab name, the code base and the WPF flag
        /// </summary>
        public override void Register(RegistrationContext context)
        {
            using (Key key = context.CreateKey(KeyName(context)))
            {
                key.SetValue(string.Empty, _name);
                key.SetValue("Codebase", context.CodeBase);
                if (_areWPFControls)
                {
                    key.SetValue("WPFControls", "1");
                }
            }
        }

        /// <summary>
        /// Remove the key that Register created
        /// </summary>
        public override void Unregister(RegistrationContext context)
        {
            context.RemoveKey(KeyName(context));
        }

        #endregion

        private static string KeyName(RegistrationContext context)
        {
            return _toolboxControlsInstallerPath + "\\" + context.ComponentType.Assembly.FullName;
        }
    }
}
