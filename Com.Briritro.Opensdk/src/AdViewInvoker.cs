/*
 * Lets a Java object of type com/briritro/opensdk/AdView be wrapped as a managed AdView. It
 * supplies overrides for AdView's lifecycle, XML-loading and media-type members and forwards each
 * one to the Java object. Calls go through this type's own JniPeerMembers using the InvokeAbstract
 * methods. These dispatch virtually, so the Java object's actual implementation runs. Arguments,
 * when present, are sent as raw handles, and the one returned object is wrapped with ownership of
 * its local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Briritro.Opensdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/AdView", DoNotGenerateAcw=true)]
	internal class AdViewInvoker : global::Com.Briritro.Opensdk.AdView {
		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// handle's reference.
		/// </summary>
		public AdViewInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Registered against AdViewInvoker, so the calls below resolve through this type's peer
		/// information.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/AdView", typeof (AdViewInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='activityOnDestroy' and count(parameter)=0]"
		[global::Android.Runtime.Register ("activityOnDestroy", "()V", "GetActivityOnDestroyHandler")]
		public override unsafe void ActivityOnDestroy ()
		{
			// No arguments, so the argument array is null; the same applies to the pause and
			// resume forwards below.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("activityOnDestroy.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='activityOnPause' and count(parameter)=0]"
		[global::Android.Runtime.Register ("activityOnPause", "()V", "GetActivityOnPauseHandler")]
		public override unsafe void ActivityOnPause ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("activityOnPause.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='activityOnResume' and count(parameter)=0]"
		[global::Android.Runtime.Register ("activityOnResume", "()V", "GetActivityOnResumeHandler")]
		public override unsafe void ActivityOnResume ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("activityOnResume.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='loadVariablesFromXML' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register ("loadVariablesFromXML", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "GetLoadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_Handler")]
		protected override unsafe void LoadVariablesFromXML (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				// The casts to object keep the null check off any overloaded equality; a null
				// context or attribute set is sent as a null Java reference.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("loadVariablesFromXML.(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Both wrappers stay reachable until Java is done with their raw handles.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getMediaType' and count(parameter)=0]"
		public override unsafe global::Com.Briritro.Opensdk.MediaType MediaType {
			[global::Android.Runtime.Register ("getMediaType", "()Lcom/briritro/opensdk/MediaType;", "GetGetMediaTypeHandler")]
			get {
				// Every read calls Java again; the media type is not cached here.
				const string __id = "getMediaType.()Lcom/briritro/opensdk/MediaType;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The wrapper owns the returned local reference; a null from Java yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.MediaType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
