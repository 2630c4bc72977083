using UnityEngine;
using UnityEngine.VR;

using Unity.Components.Transforms;

namespace Example {
// Plays Unity's part: builds a scene through the stand-in and switches it (see README).
public class Program
{
    public static void Main(string[] args){
        TransformsAdapter adapter = BuildScene(new Vector3(0f, 1.6f, 0f), new Vector3(0f, 1f, -2f));
        VRDevice.isPresent = System.Array.IndexOf(args, "headset") >= 0;
        OVRSwitcher.Switch((OVRSwitcher.OVRMode) System.Enum.Parse(typeof(OVRSwitcher.OVRMode), args[0]));
        System.Console.WriteLine(State(adapter));
    }
    public static string State(TransformsAdapter adapter){
        return OVRSwitcher.IsOVR() + " " + VRSettings.loadedDevice + " " + VRSettings.enabled + " "
            + Camera.main.fieldOfView + " " + QualitySettings.antiAliasing + " " + adapter.transform.localPosition;
    }
    // A main camera and one adapted object, its two sets saved as a scene author does it.
    public static TransformsAdapter BuildScene(Vector3 ovr, Vector3 pc){
        GameObject camera = new GameObject();
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        TransformsAdapter adapter = new GameObject().AddComponent<TransformsAdapter>();
        adapter.transform.localPosition = ovr;
        adapter.SaveCurrent();
        adapter.ToPC();
        adapter.transform.localPosition = pc;
        adapter.SaveCurrent();
        return adapter;
    }
}
}
