/// <summary>The release of the controls that the setting pages make.</summary>
internal static unsafe class CFFCtrlResource
{
    /// <summary>
    /// Stops the control following its camera, removes its handler and frees it.
    /// </summary>
    internal static void release_Ctrl(FFTBase* ctrl)
    {
        Module1.UnfollowCamera(ctrl);
        Module1.SetControlHandler(ctrl, null, null);
        Module1.DeleteControl(ctrl);
    }
}
