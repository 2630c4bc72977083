// A plain stand-in for the Unity engine and the VR headset, not the engine itself: only the members
// that the scripts, the example and the tests call. It renders nothing; objects live until exit.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
public class Object
{
    private static List<Object> live = new List<Object>();
    public Object(){
        live.Add(this);
    }
    public static T[] FindObjectsOfType<T>() where T : Object{
        return live.OfType<T>().ToArray();
    }
}
public class GameObject : Object
{
    public string tag;
    public Transform transform = new Transform();
    public T AddComponent<T>() where T : Component, new(){
        T c = new T();
        c.gameObject = this;
        return c;
    }
}
public class Component : Object
{
    public GameObject gameObject;
    public Transform transform{
        get { return gameObject.transform; }
    }
}
public class MonoBehaviour : Component
{
}
public class Transform : Component
{
    public Vector3 localPosition;
    public Quaternion localRotation;
    public Vector3 localScale;
}
public class Camera : Component
{
    public float fieldOfView;
    public static Camera main{
        get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera"); }
    }
}
public static class QualitySettings
{
    public static int antiAliasing;
}
public static class Debug
{
    public static void Log(object message){
        System.Console.WriteLine(message);
    }
}
public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z){
        this.x = x;
        this.y = y;
        this.z = z;
    }
    public override string ToString(){
        return "(" + x + ", " + y + ", " + z + ")";
    }
}
public struct Quaternion
{
    public float x, y, z, w;
}
public class ExecuteInEditMode : System.Attribute
{
}
public class HideInInspector : System.Attribute
{
}
}

namespace UnityEngine.VR {
public enum VRDeviceType
{
    None,
    Oculus,
    OpenVR,
}
public static class VRDevice
{
    // Whether a headset is plugged in; set by the example and the tests.
    public static bool isPresent;
}
public static class VRSettings
{
    public static VRDeviceType loadedDevice;
    public static bool enabled;
}
public static class InputTracking
{
    public static void Recenter(){
        System.Console.WriteLine("InputTracking: recentered");
    }
}
}
