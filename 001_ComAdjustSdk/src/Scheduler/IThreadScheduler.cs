/*
 * Extends the executor binding with Schedule. Its JNI signature (Ljava/lang/Runnable;J)V takes a
 * Runnable and a Java long, mapped to the C# long p1.
 */
using Android.Runtime;

namespace Com.Adjust.Sdk.Scheduler {

	[global::Android.Runtime.Register ("com/adjust/sdk/scheduler/ThreadScheduler", "", "Com.Adjust.Sdk.Scheduler.IThreadSchedulerInvoker")]
	public interface IThreadScheduler : global::Com.Adjust.Sdk.Scheduler.IThreadExecutor {
		[global::Android.Runtime.Register ("schedule", "(Ljava/lang/Runnable;J)V", "GetSchedule_Ljava_lang_Runnable_JHandler:Com.Adjust.Sdk.Scheduler.IThreadSchedulerInvoker, Maui.Adjust.Android")]
		void Schedule (global::Java.Lang.IRunnable? p0, long p1);
	}
}
