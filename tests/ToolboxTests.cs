/*
 * Runs ProvideToolboxControlAttribute's Register and Unregister against MemoryContext, which keeps
 * registry keys as dictionaries of named values. The first test reads the attribute from the
 * MilaRa class, checks the single key it creates and that key's values, then checks that
 * unregistering removes it. The second test checks the WPF flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CYNOTEC.Controls;
using Microsoft.VisualStudio.Shell;
using Xunit;
using Control = CYNOTEC.Controls.MilaRa.MilaRa;

namespace MilaRa.Tests
{
    public class ToolboxTests
    {
        // A registry in memory, as Visual Studio's registration tool hands one to the attribute.
        private class MemoryContext : RegistrationAttribute.RegistrationContext
        {
            /// <summary>
            /// Maps each key name to its values; Register's key lands here through CreateKey.
            /// </summary>
            public readonly Dictionary<string, Dictionary<string, object>> Keys = new Dictionary<string, Dictionary<string, object>>();

            private class MemoryKey : RegistrationAttribute.Key
            {
                private readonly Dictionary<string, object> _values;
                public MemoryKey(Dictionary<string, object> values) => _values = values;
                /// <summary>
                /// There is nothing to release, since values are written straight into the
                /// dictionary.
                /// </summary>
                public override void Close()
                {
                }
                /// <summary>
                /// Subkeys, value removal and empty-key removal throw, so a test fails if the
                /// attribute calls any of them.
                /// </summary>
                public override RegistrationAttribute.Key CreateSubkey(string name) => throw new NotSupportedException();
                public override void SetValue(string valueName, object value) => _values[valueName] = value;
            }

            public override RegistrationAttribute.Key CreateKey(string name)
            {
                // A repeated name replaces the earlier key with an empty one.
                Keys[name] = new Dictionary<string, object>();
                return new MemoryKey(Keys[name]);
            }

            public override void RemoveKey(string name) => Keys.Remove(name);
            public override void RemoveValue(string keyname, string valuename) => throw new NotSupportedException();
            public override void RemoveKeyIfEmpty(string name) => throw new NotSupportedException();
            public override string EscapePath(string str) => str;
            public override string ComponentPath => Path.GetDirectoryName(CodeBase);
            /// <summary>
            /// The attribute builds its key name from this type's assembly full name.
            /// </summary>
            public override Type ComponentType => typeof(Control);
            public override string InprocServerPath => CodeBase;
            /// <summary>
            /// Register stores this path as the Codebase value.
            /// </summary>
            public override string CodeBase => "/opt/controls/MilaRa.dll";
            public override string RootFolder => "/opt/vs";
            public override RegistrationMethod RegistrationMethod => RegistrationMethod.CodeBase;
            public override TextWriter Log => TextWriter.Null;
        }

        [Fact]
        public void RegistersTheControlsAssemblyInTheToolboxTabAndUnregistersIt()
        {
            RegistrationAttribute attribute = (RegistrationAttribute)Attribute.GetCustomAttribute(typeof(Control), typeof(ProvideToolboxControlAttribute));
            MemoryContext context = new MemoryContext();
            string keyName = @"ToolboxControlsInstaller\" + typeof(Control).Assembly.FullName;

            attribute.Register(context);

            Dictionary<string, object> values = Assert.Single(context.Keys, k => k.Key == keyName).Value;
            // The tab name comes from the attribute on the MilaRa class. No WPFControls value is
            // expected, so that attribute passes false.
            Assert.Equal(new Dictionary<string, object> { [string.Empty] = "CYNOTEC", ["Codebase"] = "/opt/controls/MilaRa.dll" }, values);

            attribute.Unregister(context);

            Assert.Empty(context.Keys);
        }

        [Fact]
        public void MarksWpfControls()
        {
            MemoryContext context = new MemoryContext();

            new ProvideToolboxControlAttribute("WPF", true).Register(context);

            // Register is expected to create exactly one key and mark it with the value 1.
            Assert.Equal("1", Assert.Single(context.Keys).Value["WPFControls"]);
        }
    }
}
