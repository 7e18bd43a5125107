namespace SX2000Com
{
    /// <summary>
    /// Setting data held by MainForm (m_SetData); it carries nothing yet.
    /// </summary>
    public class Data
    {
    }
}
