/*
STC入口  
*/



namespace IxmeNia.STC
{
    /// <summary>
    /// Static entry point that holds one Document and one ConfigManager for the whole process. Its
    /// private constructor prevents instances, and the three lifecycle methods just forward open,
    /// close and app-close events to that Document.
    /// </summary>
    public class STC
    {
        private STC() { }

        public static Document Document { get { return m_doc; } }
        public static ConfigManager ConfigMgr { get { return m_cfgMgr; } }

        public static void OnDocumentOpen(string docPath)
        {
            m_doc.OnDocumentOpen(docPath);
        }
        public static void OnDocumentClose()
        {
            m_doc.OnDocumentClose();
        }
        public static void OnAppClose()
        {
            m_doc.OnAppClose();
        }

        private static Document m_doc = new Document();
        private static ConfigManager m_cfgMgr = new ConfigManager();
    }
}
