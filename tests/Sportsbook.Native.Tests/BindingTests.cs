/*
 * Checks that the Adjust and Marketing Cloud bindings forward calls to Java, by reading the JNI
 * journal, where each call is recorded with its target, member and arguments. The tests build
 * their Java objects directly and need no running app.
 */
using System;
using System.Linq;
using Android.Runtime;
using Com.Adjust.Sdk;
using Com.Salesforce.Marketingcloud.Registration;
using Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push;
using Java.Interop;
using Xunit;

namespace Sportsbook.Native.Tests;

/// <summary>The two binding libraries (001 Adjust, 002 Marketing Cloud) on the JNI stand-in.</summary>
public class BindingTests
{
    /// <summary>
    /// Single makes the test fail when the member was called zero times or more than once on that
    /// object.
    /// </summary>
    static object[] ArgsOf(IJavaObject target, string member) => JniJournal.CallsOn(target).Single(c => c.Member == member).Args;

    [Fact]
    public void TrackedAdjustEventReachesJavaWithItsTokenRevenueAndParameters()
    {
        var adjustEvent = new AdjustEvent("bet-token");
        adjustEvent.SetRevenue(12.5, "EUR");
        adjustEvent.AddCallbackParameter("bet_id", "77");

        Adjust.TrackEvent(adjustEvent);

        // The constructor is logged as <init>, so its argument shows the token was passed on.
        Assert.Equal(new object[] { "bet-token" }, ArgsOf(adjustEvent, "<init>"));
        Assert.Equal(new object[] { 12.5, "EUR" }, ArgsOf(adjustEvent, "setRevenue"));
        Assert.Equal(new object[] { "bet_id", "77" }, ArgsOf(adjustEvent, "addCallbackParameter"));
        // The trackEvent argument is compared by reference, so it must be the same wrapper object.
        Assert.Contains(JniJournal.CallsTo("com/adjust/sdk/Adjust"), c => c.Member == "trackEvent" && c.Args[0] == adjustEvent);
    }

    [Fact]
    public void NullEventTokenReachesJavaAsNull()
    {
        var adjustEvent = new AdjustEvent(null);

        // A null token is passed to the Java constructor as null.
        Assert.Equal(new object[] { null }, ArgsOf(adjustEvent, "<init>"));
    }

    [Fact]
    public void ContactKeyIsSetAndCommittedThroughThePushModulesRegistrationManager()
    {
        var push = Java.Lang.Object.GetObject<PushModuleInterface>(
            JniJournal.NewObject("com/salesforce/marketingcloud/sfmcsdk/modules/push/PushModuleInterface"), JniHandleOwnership.TransferLocalRef);

        // The editor is reached through the push module's RegistrationManager.
        var editor = push.RegistrationManager.Edit();
        editor.SetContactKey("player-42").Commit();

        // Each call is formatted as member(args) to check both the order and the values.
        Assert.Equal(new[] { "setContactKey(player-42)", "commit()" },
            JniJournal.CallsOn(editor).Select(c => $"{c.Member}({string.Join(", ", c.Args)})"));
    }

    [Fact]
    public void JavaObjectThatIsNoEditorIsNotWrappedAsOne()
    {
        // A registration manager object, which the check below expects not to wrap as an editor.
        IntPtr manager = JniJournal.NewObject("com/salesforce/marketingcloud/registration/RegistrationManager");

        // Wrapping an object of the wrong Java class as IEditor must throw, not return a wrapper.
        Assert.Throws<InvalidCastException>(() => Java.Lang.Object.GetObject<IRegistrationManager.IEditor>(manager, JniHandleOwnership.DoNotTransfer));
    }
}
