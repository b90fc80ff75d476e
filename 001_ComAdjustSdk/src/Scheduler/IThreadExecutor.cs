/*
 * Binds a Java executor interface in which Submit passes a java.lang.Runnable to the Java side and
 * Teardown takes no arguments. IThreadScheduler extends this interface, so its implementations
 * must provide both methods as well.
 */
using Android.Runtime;

namespace Com.Adjust.Sdk.Scheduler {

	[global::Android.Runtime.Register ("com/adjust/sdk/scheduler/ThreadExecutor", "", "Com.Adjust.Sdk.Scheduler.IThreadExecutorInvoker")]
	public interface IThreadExecutor : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("submit", "(Ljava/lang/Runnable;)V", "GetSubmit_Ljava_lang_Runnable_Handler:Com.Adjust.Sdk.Scheduler.IThreadExecutorInvoker, Maui.Adjust.Android")]
		void Submit (global::Java.Lang.IRunnable? p0);

		[global::Android.Runtime.Register ("teardown", "()V", "GetTeardownHandler:Com.Adjust.Sdk.Scheduler.IThreadExecutorInvoker, Maui.Adjust.Android")]
		void Teardown ();
	}
}
