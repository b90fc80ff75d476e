using System;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Modules
{
	/// <summary>
	/// Carries the module handed to ModuleReadyListener.ready, exposed as Module.
	/// </summary>
	public partial class ModuleReadyEventArgs : global::System.EventArgs {

		public ModuleReadyEventArgs (global::Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.IModuleInterface module)
		{
			this.module = module;
		}

		global::Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.IModuleInterface module;

		public global::Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.IModuleInterface Module {
			get { return module; }
		}
	}
}
