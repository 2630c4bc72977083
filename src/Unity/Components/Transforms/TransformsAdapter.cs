/*
 * Stores two local poses per object, one for headset view and one for PC view, and applies one of
 * them on request. ExecuteInEditMode lets this run in the editor. To capture a pose, switch first,
 * arrange the object, then call SaveCurrent.
 */
using UnityEngine;

namespace Unity.Components.Transforms {
[ExecuteInEditMode]
public class TransformsAdapter : MonoBehaviour
{
    [System.Serializable]
    public class TransformParams{
        public Vector3 Position;
        public Quaternion Rotation;
        public Vector3 Scale;
    }
    [HideInInspector]
    public bool IsOVR=true;
    public TransformParams OVR=new TransformParams();
    public TransformParams PC=new TransformParams();

    public void ToPC(){
        Apply(PC);
        IsOVR = false;
    }
    public void ToOVR(){
        Apply(OVR);
        IsOVR = true;
    }
    public void SaveCurrent(){
        if(IsOVR){
            Save(transform,OVR);
        }else{
            Save(transform,PC);
        }
    }
    public void  Switch(bool ovr){
        if(ovr){
            ToOVR();
        }else{
            ToPC();
        }
    }
    public void Save(Transform t,TransformParams p){
        p.Position = t.localPosition;
        p.Rotation = t.localRotation;
        p.Scale = t.localScale;
    }
    private void Apply(TransformParams p){
        transform.localPosition = p.Position;
        transform.localRotation = p.Rotation;
        transform.localScale = p.Scale;
    }
    public static void SwitchAll(bool toOvr){
        
        // FindObjectsOfType skips inactive objects, so adapters on disabled objects keep their old
        // pose.
        TransformsAdapter[] ts = GameObject.FindObjectsOfType<TransformsAdapter>();
        foreach(TransformsAdapter a in ts){
            
            a.Switch(toOvr);
            
        }
    }
    
}
}
