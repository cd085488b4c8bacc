namespace CpuReaderTest
{
    /// <summary>
    /// The program's settings.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// The language index as text, "0" to "3" in cmbqr001's order.
        /// </summary>
        public string m_StrLanguage = "0";
    }
}
