/*
 * Drives mode switches through the engine's shared static state and checks the result through the
 * example's State string or the adapter's position; the last test runs the example as a process to
 * pass arguments.
 */
using System.Diagnostics;
using UnityEngine;
using UnityEngine.VR;
using Xunit;

using Unity.Components.Transforms;

namespace Tests {
// One class, so that no two tests touch the static engine state at once.
public class SwitchTests
{
    static Vector3 Ovr = new Vector3(1f, 2f, 3f);
    static Vector3 Pc = new Vector3(4f, 5f, 6f);
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets a fresh adapter, but static settings
    /// carry over, hence each test sets the headset flag first.
    /// </summary>
    TransformsAdapter a = Example.Program.BuildScene(Ovr, Pc);

    [Fact]
    public void NoOVRTakesTheCameraPathEvenWithAHeadset(){
        VRDevice.isPresent = true;
        OVRSwitcher.Switch(OVRSwitcher.OVRMode.OVR);
        // Zeroed so that the expected 4 must come from the NoOVR switch itself.
        QualitySettings.antiAliasing = 0;
        OVRSwitcher.Switch(OVRSwitcher.OVRMode.NoOVR);
        Assert.Equal("False None False 80 4 " + Pc, Example.Program.State(a));
    }

    [Fact]
    public void OVRLoadsOculusAndIsOVRFollowsTheHeadset(){
        VRDevice.isPresent = false;
        OVRSwitcher.Switch(OVRSwitcher.OVRMode.NoOVR);
        OVRSwitcher.Switch(OVRSwitcher.OVRMode.OVR);
        Assert.Equal("False Oculus True 106 4 " + Ovr, Example.Program.State(a));
        // IsOVR reads the headset live, with no new switch made.
        VRDevice.isPresent = true;
        Assert.True(OVRSwitcher.IsOVR());
    }

    [Fact]
    public void AutoFollowsTheHeadset(){
        VRDevice.isPresent = true;
        OVRSwitcher.Switch(OVRSwitcher.OVRMode.Auto);
        Assert.Equal(Ovr, a.transform.localPosition);
        VRDevice.isPresent = false;
        OVRSwitcher.Switch(OVRSwitcher.OVRMode.Auto);
        Assert.Equal(Pc, a.transform.localPosition);
    }

    [Fact]
    public void SaveCurrentWritesTheSetInUseAndASwitchAppliesIt(){
        // BuildScene saved Ovr before ToPC and Pc after it, so each set holds the value in use
        // when saved.
        Assert.Equal(Ovr, a.OVR.Position);
        Assert.Equal(Pc, a.PC.Position);
        a.Switch(true);
        Assert.Equal(Ovr, a.transform.localPosition);
    }

    static string RunExample(string args){
        // Expects Example.dll beside the test assembly.
        Process p = Process.Start(new ProcessStartInfo("dotnet", "Example.dll " + args) {
            RedirectStandardOutput = true, WorkingDirectory = System.AppContext.BaseDirectory });
        return p.StandardOutput.ReadToEnd();
    }

    [Fact]
    public void VrmodePicksTheDeviceAndTheLastWinsElseOculus(){
        string output = RunExample("OVR -vrmode OpenVR");
        Assert.Contains("InputTracking: recentered", output);
        Assert.Contains(" OpenVR True 106 ", output);
        Assert.Contains(" Oculus True 106 ", RunExample("OVR -vrmode OpenVR -vrmode openvr"));
    }
}
}
