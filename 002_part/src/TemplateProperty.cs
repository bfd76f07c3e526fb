using System;

namespace Dranenex.Anrufen.Interface
{
    /// <summary>
    /// Names the key under which a template field is read.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class TemplateProperty : Attribute
    {
        private string m_strKey;

        public TemplateProperty(string strKey)
        {
            m_strKey = strKey;
        }

        public string Key
        {
            get { return m_strKey; }
        }
    }
}
