/// <summary>The release of the controls that the panels make.</summary>
internal static unsafe class FlashFaves
{
    /// <summary>The live view's slots of attached controls.</summary>
    private static readonly int[] liveViewSlots = { 1048720, 1048724, 1048728, 1048732, 1048788, 1048792, 1048796, 1048800 };

    /// <summary>
    /// Releases a control: it is taken off the live view where it is attached, its handler is
    /// dropped and its memory freed. A null control is left alone.
    /// </summary>
    internal static void FFTBase_CtrlRelease(FFTBase* e)
    {
        if (e == null)
            return;
        FFTBase_CtrlDetach(e);
        Module1.SetControlHandler(e, null, null);
        Module1.DeleteControl(e);
    }

    /// <summary>
    /// Takes a control off the live view, so that the live view no longer reaches it.
    /// </summary>
    internal static void FFTBase_CtrlDetach(FFTBase* e)
    {
        byte* liveview = (byte*)Module1.g_pFFTCtrlLiveview;
        if (liveview == null || e == null)
            return;
        foreach (int slot in liveViewSlots)
        {
            if (*(int*)(liveview + slot) == (int)e)
                *(int*)(liveview + slot) = 0;
        }
    }
}
