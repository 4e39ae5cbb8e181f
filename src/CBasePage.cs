/// <summary>The camera of the setting pages: the program's camera.</summary>
internal static unsafe class CBasePage
{
    internal static CFFCamera* m_FFCamera => Module1.GlobalCamera();
}
