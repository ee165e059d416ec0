namespace System {
    using System.Collections;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// The message table behind MRes, CryptoSR, RegExRes and SR. The owner's assembly embeds the
    /// strings as "baseName.resources", keyed by the names of the owner's int constants, so a
    /// message is found by its constant or by its name. Compiled into both libraries.
    /// </summary>
    internal sealed class SRSupport {
        private ResourceSet m_strings;
        private Hashtable m_names = new Hashtable();

        internal SRSupport(Type owner, string baseName) {
            m_strings = new ResourceSet(owner.Assembly.GetManifestResourceStream(baseName + ".resources"));
            foreach (FieldInfo field in owner.GetFields(BindingFlags.Static | BindingFlags.NonPublic)) {
                if (field.IsLiteral && field.FieldType == typeof(int))
                    m_names[field.GetValue(null)] = field.Name;
            }
        }

        internal bool HasString(int name) {
            return m_names.ContainsKey(name) && HasString((string)m_names[name]);
        }

        internal bool HasString(string name) {
            return m_strings.GetString(name) != null;
        }

        internal string GetString(int resource, params object[] args) {
            return GetString((string)m_names[resource], args);
        }

        /// <summary>
        /// Null when the table has no such message; the arguments fill the message's {0}, {1}...
        /// </summary>
        internal string GetString(string key, params object[] args) {
            string message = m_strings.GetString(key);
            if (message == null || args == null || args.Length == 0)
                return message;
            return String.Format(CultureInfo.CurrentCulture, message, args);
        }
    }
}
