/*
 * Switches the app between headset rendering and a plain camera view. Switch records the requested
 * mode and calls ToOVR or ToCamera; each sets Unity's VR device settings, changes the main
 * camera's field of view and moves every TransformsAdapter to its matching stored pose. IsOVR then
 * reports headset use unless the mode is NoOVR.
 */
using UnityEngine;

using Unity.Components.Transforms;

public class OVRSwitcher : MonoBehaviour {


    public enum OVRMode{
        Auto,
        OVR,
        NoOVR,
    }
    private static OVRMode _mode = OVRMode.Auto;

    /// <summary>
    /// Returns false only for NoOVR; in Auto and OVR modes the answer still depends on device
    /// presence, so forcing OVR without a headset reports false.
    /// </summary>
    public static bool IsOVR(){
    	if(_mode==OVRMode.NoOVR){
    		return false;
    	}
    	return IsDevicePresent();
    }

    private static bool IsDevicePresent(){
    	return UnityEngine.VR.VRDevice.isPresent;
    }

    static public void Recenter() {
        UnityEngine.VR.InputTracking.Recenter();
        UnityEngine.VR.InputTracking.Recenter();
    }

    static public void Switch(OVRMode Mode) {
    	_mode = Mode;
        // Auto decides by device presence at this moment only, but _mode stays Auto.
        if (Mode == OVRMode.Auto) {
            if (!IsDevicePresent())
                ToCamera();
            else
                ToOVR();
        } else if (Mode == OVRMode.NoOVR) {
            ToCamera();
        } else if (Mode == OVRMode.OVR) {
            ToOVR();
        }
    }

    static public void ToOVR() {
        Unity.Components.Logs.Log.Debug("swithcing to OVR...");
        UnityEngine.VR.VRDeviceType device = UnityEngine.VR.VRDeviceType.Oculus;
        string[] args = System.Environment.GetCommandLineArgs();
        if(args.Length>1){
            // Looks for "-vrmode <name>" on the command line; an unparseable name falls back to
            // Oculus, and if the flag repeats, the last one wins.
            for(int i=0;i<args.Length;i++){
                if(args[i]=="-vrmode"&&(i+1<args.Length)){
                    try {
                        device = (UnityEngine.VR.VRDeviceType) System.Enum.Parse(typeof(UnityEngine.VR.VRDeviceType),args[i+1]);
                    }catch(System.Exception){
                        device = UnityEngine.VR.VRDeviceType.Oculus;
                    }
                }
            }
        }
        UnityEngine.VR.VRSettings.loadedDevice = device;
        UnityEngine.VR.VRSettings.enabled = true;
        Recenter();

        TransformsAdapter.SwitchAll(true);
        Camera.main.fieldOfView = 106f;
        Unity.Components.Logs.Log.Debug("swithcing to OVR...done");
    }
    static public void ToCamera() {
        Unity.Components.Logs.Log.Debug("swithcing to Standard Camera...");
        UnityEngine.VR.VRSettings.loadedDevice = UnityEngine.VR.VRDeviceType.None;
        UnityEngine.VR.VRSettings.enabled = false;
        Camera.main.fieldOfView = 80f;
        TransformsAdapter.SwitchAll(false);
        // Anti-aliasing is set only on this path; ToOVR leaves whatever value is current.
        QualitySettings.antiAliasing = 4;

        Unity.Components.Logs.Log.Debug("swithcing to Standard Camera...done");
    }


}
