/*
 * Binds a Java FrameLayout-based ad view so that C# can set request options, load ads and handle
 * ad callbacks, and so that C# subclasses can override its Java methods. Outgoing calls go through
 * the shared _members table, which finds each Java method or field by name and JNI signature.
 * Calls from Java into an override enter through static n_ methods, whose delegates are built
 * lazily by the Get…Handler methods named in each Register attribute. The C# events are built on
 * the AdListener and AppEventListener properties: they install a listener implementor when a
 * handler is added and clear it once no handlers remain.
 */
using System;
using System.Collections;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']"
	[Register("com/briritro/opensdk/AdView", DoNotGenerateAcw = true)]
	public abstract partial class AdView : Android.Widget.FrameLayout, IAd
	{
		/// <summary>
		/// Each cb_ field caches the marshalling delegate for one Java method. The delegate is
		/// built the first time its Get…Handler runs and reused after that. The suffix copies the
		/// JNI parameter signature, which keeps the two loadAd overloads in separate fields.
		/// </summary>
		static Delegate cb_getAdDispatcher;
		static Delegate cb_getAdListener;
		static Delegate cb_setAdListener_Lcom_briritro_opensdk_AdListener_;
		static Delegate cb_getAdType;
		static Delegate cb_getAge;
		static Delegate cb_setAge_Ljava_lang_String_;
		static Delegate cb_getAppEventListener;
		static Delegate cb_setAppEventListener_Lcom_briritro_opensdk_AppEventListener_;
		static Delegate cb_getClickThroughAction;
		static Delegate cb_setClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_;
		static Delegate cb_getCreativeHeight;
		static Delegate cb_getCreativeId;
		static Delegate cb_getCreativeWidth;
		static Delegate cb_getCustomKeywords;
		static Delegate cb_getExternalUid;
		static Delegate cb_setExternalUid_Ljava_lang_String_;
		static Delegate cb_getGender;
		static Delegate cb_setGender_Lcom_briritro_opensdk_AdView_GENDER_;
		static Delegate cb_getInventoryCode;
		static Delegate cb_isReadyToStart;
		static Delegate cb_getLoadsInBackground;
		static Delegate cb_setLoadsInBackground_Z;
		static Delegate cb_getMemberID;
		static Delegate cb_getOpensNativeBrowser;
		static Delegate cb_setOpensNativeBrowser_Z;
		static Delegate cb_getPlacementID;
		static Delegate cb_setPlacementID_Ljava_lang_String_;
		static Delegate cb_getRequestParameters;
		static Delegate cb_getReserve;
		static Delegate cb_setReserve_F;
		static Delegate cb_getShouldServePSAs;
		static Delegate cb_setShouldServePSAs_Z;
		static Delegate cb_getShowLoadingIndicator;
		static Delegate cb_setShowLoadingIndicator_Z;
		static Delegate cb_activityOnDestroy;
		static Delegate cb_activityOnPause;
		static Delegate cb_activityOnResume;
		static Delegate cb_addCustomKeywords_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_clearCustomKeywords;
		static Delegate cb_destroy;
		static Delegate cb_loadAd;
		static Delegate cb_loadAd_Ljava_lang_String_;
		static Delegate cb_loadAdFromHtml_Ljava_lang_String_II;
		static Delegate cb_loadAdOffscreen;
		static Delegate cb_loadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_;
		static Delegate cb_removeCustomKeyword_Ljava_lang_String_;
		static Delegate cb_setInventoryCodeAndMemberID_ILjava_lang_String_;
		static Delegate cb_setShouldResizeParent_Z;
		/// <summary>
		/// Hold, weakly, the listener implementor that the C# events attach to, so this view alone
		/// does not keep it alive. Every AdListener-based event shares the first field, and
		/// AppEvent uses the second.
		/// </summary>
		WeakReference weak_implementor___SetAdListener;
		WeakReference weak_implementor___SetAppEventListener;
		/// <summary>
		/// Same role as the cb_ fields above, for the abstract MediaType getter.
		/// </summary>
		static Delegate cb_getMediaType;

		/// <summary>
		/// One table for this Java class. It holds the class reference and caches field and method
		/// IDs, looked up by keys of the form "name.signature", such as
		/// "getAge.()Ljava/lang/String;". A key that does not match the Java class exactly fails
		/// when that member is used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/briritro/opensdk/AdView", typeof(AdView));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='activityOnDestroy' and count(parameter)=0]"
		[Register("activityOnDestroy", "()V", "GetActivityOnDestroyHandler")]
		public abstract void ActivityOnDestroy();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='activityOnPause' and count(parameter)=0]"
		[Register("activityOnPause", "()V", "GetActivityOnPauseHandler")]
		public abstract void ActivityOnPause();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='activityOnResume' and count(parameter)=0]"
		[Register("activityOnResume", "()V", "GetActivityOnResumeHandler")]
		public abstract void ActivityOnResume();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='loadVariablesFromXML' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register("loadVariablesFromXML", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "GetLoadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_Handler")]
		protected abstract void LoadVariablesFromXML(Android.Content.Context p0, Android.Util.IAttributeSet p1);

		/// <summary>
		/// Abstract, with no Java call here: each concrete subclass supplies the value, and Java
		/// reaches that override through n_GetMediaType at the end of the class.
		/// </summary>
		public abstract MediaType MediaType
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getMediaType' and count(parameter)=0]"
			[Register("getMediaType", "()Lcom/briritro/opensdk/MediaType;", "GetGetMediaTypeHandler")]
			get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/field[@name='impressionTrackers' and @type='java.util.ArrayList']"
		[Register("impressionTrackers")]
		protected IList ImpressionTrackers
		{
			get
			{
				// Reads the protected Java field directly rather than through a getter, and wraps
				// the returned ArrayList as a non-generic IList. TransferLocalRef lets the wrapper
				// release the local reference produced by the field read.
				return Android.Runtime.JavaList.FromJniHandle(_members.InstanceFields.GetObjectValue("impressionTrackers.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// The managed list is turned into a Java local reference so it can be stored in a
				// field declared as java.util.ArrayList.
				IntPtr native_value = Android.Runtime.JavaList.ToLocalJniHandle(value);
				try
				{
					_members.InstanceFields.SetValue("impressionTrackers.Ljava/util/ArrayList;", this, new JniObjectReference(native_value));
				}
				finally
				{
					// Deleting the local reference does not clear the field. Once SetValue has
					// run, the Java field refers to the object on its own.
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/field[@name='lastDisplayable' and @type='com.briritro.opensdk.Displayable']"
		[Register("lastDisplayable")]
		protected Com.Briritro.Opensdk.IDisplayable LastDisplayable
		{
			get
			{
				// Same read path as ImpressionTrackers, but resolved through the IDisplayable
				// interface. A null Java field comes back as null.
				return Java.Lang.Object.GetObject<Com.Briritro.Opensdk.IDisplayable>(_members.InstanceFields.GetObjectValue("lastDisplayable.Lcom/briritro/opensdk/Displayable;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// A null value is sent to Java as a null reference, which clears the field. The
				// local reference is dropped in finally whether or not SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try
				{
					_members.InstanceFields.SetValue("lastDisplayable.Lcom/briritro/opensdk/Displayable;", this, new JniObjectReference(native_value));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		internal static IntPtr class_ref
		{
			// Gives code in this assembly the class reference held by _members. The table owns it,
			// so it must not be deleted.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			// Points the base Java.Lang.Object machinery at this class's table, so base-class
			// calls resolve against com/briritro/opensdk/AdView.
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			// Same class reference as class_ref, given to the runtime as the Java side of the
			// threshold pair.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			// Together with ThresholdClass, this tells the runtime which managed type corresponds
			// exactly to the Java class. When a call made through InvokeVirtual* comes from a
			// managed subclass, the Java method is called non-virtually. An override that calls,
			// for example, base.LoadAd() therefore reaches the Java code instead of re-entering
			// itself through its n_ callback.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether the new peer takes ownership of
		/// javaReference. The class is abstract, so only subclasses chain to this constructor.
		/// </summary>
		protected AdView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Pattern shared by every Get…Handler. The runtime calls it, by the name given in a
		/// Register attribute, when it registers native methods for a managed subclass, and binds
		/// the delegate it returns to that Java method. The null check builds the delegate once.
		/// JNINativeWrapper.CreateDelegate wraps n_GetAdDispatcher so that a managed exception is
		/// handled at the JNI boundary and does not pass through it unhandled.
		/// </summary>
		static Delegate GetGetAdDispatcherHandler()
		{
			if (cb_getAdDispatcher == null)
				cb_getAdDispatcher = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAdDispatcher));
			return cb_getAdDispatcher;
		}

		static IntPtr n_GetAdDispatcher(IntPtr jnienv, IntPtr native__this)
		{
			// Pattern shared by every n_ callback. Java passes the raw JNI environment and the
			// handle of this object; these references belong to the Java caller, hence
			// DoNotTransfer. GetObject returns the managed peer for that Java object.
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property runs the subclass's override. ToLocalJniHandle returns
			// a new local reference for Java to own, or a null reference when the property yields
			// null.
			return JNIEnv.ToLocalJniHandle(__this.AdDispatcher);
		}

		public virtual unsafe IAdDispatcher AdDispatcher
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getAdDispatcher' and count(parameter)=0]"
			[Register("getAdDispatcher", "()Lcom/briritro/opensdk/AdDispatcher;", "GetGetAdDispatcherHandler")]
			get
			{
				try
				{
					// The key pairs the Java name with its signature, here no arguments and an
					// AdDispatcher result. Passing null means no argument block.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAdDispatcher.()Lcom/briritro/opensdk/AdDispatcher;", this, null);
					// The result is wrapped through the IAdDispatcher interface, and
					// TransferLocalRef hands the call's local reference to that wrapper.
					return Java.Lang.Object.GetObject<IAdDispatcher>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
		}

		static Delegate GetGetAdListenerHandler()
		{
			// Registered for getAdListener. Its callback returns whatever the managed getter
			// reports.
			if (cb_getAdListener == null)
				cb_getAdListener = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAdListener));
			return cb_getAdListener;
		}

		static IntPtr n_GetAdListener(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value may be a user object or the implementor installed by the AdView events
			// below.
			return JNIEnv.ToLocalJniHandle(__this.AdListener);
		}

		static Delegate GetSetAdListener_Lcom_briritro_opensdk_AdListener_Handler()
		{
			if (cb_setAdListener_Lcom_briritro_opensdk_AdListener_ == null)
				cb_setAdListener_Lcom_briritro_opensdk_AdListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetAdListener_Lcom_briritro_opensdk_AdListener_));
			return cb_setAdListener_Lcom_briritro_opensdk_AdListener_;
		}

		static void n_SetAdListener_Lcom_briritro_opensdk_AdListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming listener is resolved through the IAdListener interface. A Java null
			// arrives as IntPtr.Zero and becomes a null listener.
			var listener = Java.Lang.Object.GetObject<IAdListener>(native_listener, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property lets a subclass's setter override receive the
			// call.
			__this.AdListener = listener;
		}

		public virtual unsafe IAdListener AdListener
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getAdListener' and count(parameter)=0]"
			[Register("getAdListener", "()Lcom/briritro/opensdk/AdListener;", "GetGetAdListenerHandler")]
			get
			{
				try
				{
					// Reads the listener currently set on the Java side, whether a user object or
					// the event implementor.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAdListener.()Lcom/briritro/opensdk/AdListener;", this, null);
					return Java.Lang.Object.GetObject<IAdListener>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setAdListener' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AdListener']]"
			[Register("setAdListener", "(Lcom/briritro/opensdk/AdListener;)V", "GetSetAdListener_Lcom_briritro_opensdk_AdListener_Handler")]
			set
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					// Null clears the Java listener. A non-null value is cast to Java.Lang.Object
					// to get its handle, so an IAdListener implementation that does not derive
					// from Java.Lang.Object throws InvalidCastException here.
					__args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
					// The AdView events below install and remove their implementor through this
					// setter. Setting AdListener directly therefore replaces the Java listener
					// those events rely on.
					_members.InstanceMethods.InvokeVirtualVoidMethod("setAdListener.(Lcom/briritro/opensdk/AdListener;)V", this, __args);
				}
				finally
				{
					// Keeps the listener's managed peer reachable until the Java call has
					// returned, so its handle cannot be released while Java is still using it.
					GC.KeepAlive(value);
				}
			}
		}

		static Delegate GetGetAdTypeHandler()
		{
			if (cb_getAdType == null)
				cb_getAdType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAdType));
			return cb_getAdType;
		}

		static IntPtr n_GetAdType(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// AdType is a Java object, so Java gets a new local reference to it, or a null
			// reference.
			return JNIEnv.ToLocalJniHandle(__this.AdType);
		}

		public virtual unsafe AdType AdType
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getAdType' and count(parameter)=0]"
			[Register("getAdType", "()Lcom/briritro/opensdk/AdType;", "GetGetAdTypeHandler")]
			get
			{
				try
				{
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAdType.()Lcom/briritro/opensdk/AdType;", this, null);
					// Wrapped as the AdType peer. The wrapper owns the local reference returned by
					// the call.
					return Java.Lang.Object.GetObject<AdType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
		}

		static Delegate GetGetAgeHandler()
		{
			if (cb_getAge == null)
				cb_getAge = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAge));
			return cb_getAge;
		}

		static IntPtr n_GetAge(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Strings are not peers, so a new Java string is built from the value. NewString of a
			// C# null gives a Java null.
			return JNIEnv.NewString(__this.Age);
		}

		static Delegate GetSetAge_Ljava_lang_String_Handler()
		{
			if (cb_setAge_Ljava_lang_String_ == null)
				cb_setAge_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetAge_Ljava_lang_String_));
			return cb_setAge_Ljava_lang_String_;
		}

		static void n_SetAge_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_age)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString reads the Java string without taking over the caller's reference. A Java
			// null becomes a C# null before the virtual setter runs.
			var age = JNIEnv.GetString(native_age, JniHandleOwnership.DoNotTransfer);
			__this.Age = age;
		}

		public virtual unsafe string Age
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getAge' and count(parameter)=0]"
			[Register("getAge", "()Ljava/lang/String;", "GetGetAgeHandler")]
			get
			{
				try
				{
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAge.()Ljava/lang/String;", this, null);
					// GetString turns the returned Java string into a C# string and releases the
					// local reference; a null result stays null.
					return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setAge' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register("setAge", "(Ljava/lang/String;)V", "GetSetAge_Ljava_lang_String_Handler")]
			set
			{
				// The C# value becomes a Java string local reference before the call; null passes
				// a Java null.
				IntPtr native_value = JNIEnv.NewString(value);
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setAge.(Ljava/lang/String;)V", this, __args);
				}
				finally
				{
					// Runs even if setAge throws, so each assignment leaves no local reference
					// behind.
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		static Delegate GetGetAppEventListenerHandler()
		{
			if (cb_getAppEventListener == null)
				cb_getAppEventListener = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAppEventListener));
			return cb_getAppEventListener;
		}

		static IntPtr n_GetAppEventListener(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same shape as n_GetAdListener, for the listener behind the AppEvent event.
			return JNIEnv.ToLocalJniHandle(__this.AppEventListener);
		}

		static Delegate GetSetAppEventListener_Lcom_briritro_opensdk_AppEventListener_Handler()
		{
			if (cb_setAppEventListener_Lcom_briritro_opensdk_AppEventListener_ == null)
				cb_setAppEventListener_Lcom_briritro_opensdk_AppEventListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetAppEventListener_Lcom_briritro_opensdk_AppEventListener_));
			return cb_setAppEventListener_Lcom_briritro_opensdk_AppEventListener_;
		}

		static void n_SetAppEventListener_Lcom_briritro_opensdk_AppEventListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_appEventListener)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java null becomes a null IAppEventListener before it reaches the virtual setter.
			var appEventListener = Java.Lang.Object.GetObject<IAppEventListener>(native_appEventListener, JniHandleOwnership.DoNotTransfer);
			__this.AppEventListener = appEventListener;
		}

		public virtual unsafe IAppEventListener AppEventListener
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getAppEventListener' and count(parameter)=0]"
			[Register("getAppEventListener", "()Lcom/briritro/opensdk/AppEventListener;", "GetGetAppEventListenerHandler")]
			get
			{
				try
				{
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAppEventListener.()Lcom/briritro/opensdk/AppEventListener;", this, null);
					return Java.Lang.Object.GetObject<IAppEventListener>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setAppEventListener' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AppEventListener']]"
			[Register("setAppEventListener", "(Lcom/briritro/opensdk/AppEventListener;)V", "GetSetAppEventListener_Lcom_briritro_opensdk_AppEventListener_Handler")]
			set
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					// Same rule as AdListener: a non-null value must derive from Java.Lang.Object,
					// and null removes the Java listener. The AppEvent event installs its
					// implementor through this setter.
					__args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setAppEventListener.(Lcom/briritro/opensdk/AppEventListener;)V", this, __args);
				}
				finally
				{
					// Keeps the listener's peer alive for the length of the JNI call.
					GC.KeepAlive(value);
				}
			}
		}

		static Delegate GetGetClickThroughActionHandler()
		{
			if (cb_getClickThroughAction == null)
				cb_getClickThroughAction = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetClickThroughAction));
			return cb_getClickThroughAction;
		}

		static IntPtr n_GetClickThroughAction(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ANClickThroughAction is a Java object, returned to Java as a new local reference, or
			// null.
			return JNIEnv.ToLocalJniHandle(__this.ClickThroughAction);
		}

		static Delegate GetSetClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_Handler()
		{
			if (cb_setClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_ == null)
				cb_setClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_));
			return cb_setClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_;
		}

		static void n_SetClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_(IntPtr jnienv, IntPtr native__this, IntPtr native_clickThroughAction)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming object is mapped to its ANClickThroughAction peer before the virtual
			// setter sees it.
			var clickThroughAction = Java.Lang.Object.GetObject<ANClickThroughAction>(native_clickThroughAction, JniHandleOwnership.DoNotTransfer);
			__this.ClickThroughAction = clickThroughAction;
		}

		public virtual unsafe ANClickThroughAction ClickThroughAction
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getClickThroughAction' and count(parameter)=0]"
			[Register("getClickThroughAction", "()Lcom/briritro/opensdk/ANClickThroughAction;", "GetGetClickThroughActionHandler")]
			get
			{
				try
				{
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getClickThroughAction.()Lcom/briritro/opensdk/ANClickThroughAction;", this, null);
					return Java.Lang.Object.GetObject<ANClickThroughAction>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setClickThroughAction' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ANClickThroughAction']]"
			[Register("setClickThroughAction", "(Lcom/briritro/opensdk/ANClickThroughAction;)V", "GetSetClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_Handler")]
			set
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					// Null is passed as a Java null. Otherwise the value's existing handle is
					// sent, and the finally block keeps its peer alive until the call returns.
					__args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setClickThroughAction.(Lcom/briritro/opensdk/ANClickThroughAction;)V", this, __args);
				}
				finally
				{
					GC.KeepAlive(value);
				}
			}
		}

		static Delegate GetGetCreativeHeightHandler()
		{
			if (cb_getCreativeHeight == null)
				cb_getCreativeHeight = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetCreativeHeight));
			return cb_getCreativeHeight;
		}

		static int n_GetCreativeHeight(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An int crosses JNI by value, so no reference needs creating or releasing.
			return __this.CreativeHeight;
		}

		public virtual unsafe int CreativeHeight
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getCreativeHeight' and count(parameter)=0]"
			[Register("getCreativeHeight", "()I", "GetGetCreativeHeightHandler")]
			get
			{
				try
				{
					// InvokeVirtualInt32Method returns the Java int directly, and nothing was
					// allocated that would need releasing.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("getCreativeHeight.()I", this, null);
					return __rm;
				}
				finally
				{
				}
			}
		}

		static Delegate GetGetCreativeIdHandler()
		{
			if (cb_getCreativeId == null)
				cb_getCreativeId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCreativeId));
			return cb_getCreativeId;
		}

		static IntPtr n_GetCreativeId(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Like n_GetAge: the string becomes a new Java string, or a Java null.
			return JNIEnv.NewString(__this.CreativeId);
		}

		public virtual unsafe string CreativeId
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getCreativeId' and count(parameter)=0]"
			[Register("getCreativeId", "()Ljava/lang/String;", "GetGetCreativeIdHandler")]
			get
			{
				try
				{
					// Read-only from C#: there is no setter, and the value is read from Java on
					// each access.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getCreativeId.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
		}

		static Delegate GetGetCreativeWidthHandler()
		{
			if (cb_getCreativeWidth == null)
				cb_getCreativeWidth = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetCreativeWidth));
			return cb_getCreativeWidth;
		}

		static int n_GetCreativeWidth(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The width comes back as a plain int, as with CreativeHeight.
			return __this.CreativeWidth;
		}

		public virtual unsafe int CreativeWidth
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getCreativeWidth' and count(parameter)=0]"
			[Register("getCreativeWidth", "()I", "GetGetCreativeWidthHandler")]
			get
			{
				try
				{
					// Read from Java each time; the managed side keeps no cached width.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("getCreativeWidth.()I", this, null);
					return __rm;
				}
				finally
				{
				}
			}
		}

		static Delegate GetGetCustomKeywordsHandler()
		{
			if (cb_getCustomKeywords == null)
				cb_getCustomKeywords = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCustomKeywords));
			return cb_getCustomKeywords;
		}

		static IntPtr n_GetCustomKeywords(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list of Pair objects is turned into a Java list local reference for the
			// Java caller to own.
			return Android.Runtime.JavaList<Android.Util.Pair>.ToLocalJniHandle(__this.CustomKeywords);
		}

		public virtual unsafe System.Collections.Generic.IList<Android.Util.Pair> CustomKeywords
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getCustomKeywords' and count(parameter)=0]"
			[Register("getCustomKeywords", "()Ljava/util/ArrayList;", "GetGetCustomKeywordsHandler")]
			get
			{
				try
				{
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getCustomKeywords.()Ljava/util/ArrayList;", this, null);
					// The Java ArrayList is wrapped as IList<Pair>. Keywords are changed through
					// AddCustomKeywords, RemoveCustomKeyword and ClearCustomKeywords, which call
					// Java directly.
					return Android.Runtime.JavaList<Android.Util.Pair>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
		}

		static Delegate GetGetExternalUidHandler()
		{
			if (cb_getExternalUid == null)
				cb_getExternalUid = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetExternalUid));
			return cb_getExternalUid;
		}

		static IntPtr n_GetExternalUid(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same string path as n_GetAge, applied to ExternalUid.
			return JNIEnv.NewString(__this.ExternalUid);
		}

		static Delegate GetSetExternalUid_Ljava_lang_String_Handler()
		{
			if (cb_setExternalUid_Ljava_lang_String_ == null)
				cb_setExternalUid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetExternalUid_Ljava_lang_String_));
			return cb_setExternalUid_Ljava_lang_String_;
		}

		static void n_SetExternalUid_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_externalUid)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java null becomes a C# null before the virtual setter runs.
			var externalUid = JNIEnv.GetString(native_externalUid, JniHandleOwnership.DoNotTransfer);
			__this.ExternalUid = externalUid;
		}

		public virtual unsafe string ExternalUid
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getExternalUid' and count(parameter)=0]"
			[Register("getExternalUid", "()Ljava/lang/String;", "GetGetExternalUidHandler")]
			get
			{
				try
				{
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getExternalUid.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setExternalUid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register("setExternalUid", "(Ljava/lang/String;)V", "GetSetExternalUid_Ljava_lang_String_Handler")]
			set
			{
				// Turned into a Java string for setExternalUid and released in finally.
				IntPtr native_value = JNIEnv.NewString(value);
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setExternalUid.(Ljava/lang/String;)V", this, __args);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		static Delegate GetGetGenderHandler()
		{
			if (cb_getGender == null)
				cb_getGender = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGender));
			return cb_getGender;
		}

		static IntPtr n_GetGender(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GENDER is a Java enum object, so Java receives a local reference to the constant, or
			// null.
			return JNIEnv.ToLocalJniHandle(__this.Gender);
		}

		static Delegate GetSetGender_Lcom_briritro_opensdk_AdView_GENDER_Handler()
		{
			if (cb_setGender_Lcom_briritro_opensdk_AdView_GENDER_ == null)
				cb_setGender_Lcom_briritro_opensdk_AdView_GENDER_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetGender_Lcom_briritro_opensdk_AdView_GENDER_));
			return cb_setGender_Lcom_briritro_opensdk_AdView_GENDER_;
		}

		static void n_SetGender_Lcom_briritro_opensdk_AdView_GENDER_(IntPtr jnienv, IntPtr native__this, IntPtr native_gender)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the Java enum object to its AdView.GENDER peer, such as Female or Male.
			var gender = Java.Lang.Object.GetObject<AdView.GENDER>(native_gender, JniHandleOwnership.DoNotTransfer);
			__this.Gender = gender;
		}

		public virtual unsafe AdView.GENDER Gender
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getGender' and count(parameter)=0]"
			[Register("getGender", "()Lcom/briritro/opensdk/AdView$GENDER;", "GetGetGenderHandler")]
			get
			{
				try
				{
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getGender.()Lcom/briritro/opensdk/AdView$GENDER;", this, null);
					// The returned Java constant is wrapped as a GENDER peer. Compare it against
					// Female, Male or Unknown with Equals.
					return Java.Lang.Object.GetObject<AdView.GENDER>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setGender' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AdView.GENDER']]"
			[Register("setGender", "(Lcom/briritro/opensdk/AdView$GENDER;)V", "GetSetGender_Lcom_briritro_opensdk_AdView_GENDER_Handler")]
			set
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					// Pass AdView.GENDER.Female, Male or Unknown; null sends a Java null.
					__args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setGender.(Lcom/briritro/opensdk/AdView$GENDER;)V", this, __args);
				}
				finally
				{
					GC.KeepAlive(value);
				}
			}
		}

		static Delegate GetGetInventoryCodeHandler()
		{
			if (cb_getInventoryCode == null)
				cb_getInventoryCode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetInventoryCode));
			return cb_getInventoryCode;
		}

		static IntPtr n_GetInventoryCode(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same string path as n_GetAge.
			return JNIEnv.NewString(__this.InventoryCode);
		}

		public virtual unsafe string InventoryCode
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getInventoryCode' and count(parameter)=0]"
			[Register("getInventoryCode", "()Ljava/lang/String;", "GetGetInventoryCodeHandler")]
			get
			{
				try
				{
					// There is no setter. The inventory code is changed together with the member
					// ID through SetInventoryCodeAndMemberID.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getInventoryCode.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
		}

		static Delegate GetIsReadyToStartHandler()
		{
			if (cb_isReadyToStart == null)
				cb_isReadyToStart = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsReadyToStart));
			return cb_isReadyToStart;
		}

		static bool n_IsReadyToStart(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A bool crosses JNI as a value, so no reference handling is needed.
			return __this.IsReadyToStart;
		}

		public virtual unsafe bool IsReadyToStart
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='isReadyToStart' and count(parameter)=0]"
			[Register("isReadyToStart", "()Z", "GetIsReadyToStartHandler")]
			get
			{
				try
				{
					// Read from Java each time; the managed side holds no readiness state.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("isReadyToStart.()Z", this, null);
					return __rm;
				}
				finally
				{
				}
			}
		}

		static Delegate GetGetLoadsInBackgroundHandler()
		{
			if (cb_getLoadsInBackground == null)
				cb_getLoadsInBackground = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetLoadsInBackground));
			return cb_getLoadsInBackground;
		}

		static bool n_GetLoadsInBackground(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's flag to Java as a plain boolean.
			return __this.LoadsInBackground;
		}

		static Delegate GetSetLoadsInBackground_ZHandler()
		{
			if (cb_setLoadsInBackground_Z == null)
				cb_setLoadsInBackground_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetLoadsInBackground_Z));
			return cb_setLoadsInBackground_Z;
		}

		static void n_SetLoadsInBackground_Z(IntPtr jnienv, IntPtr native__this, bool doesLoadingInBackground)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java boolean argument has already been converted to a C# bool by the marshalling
			// delegate.
			__this.LoadsInBackground = doesLoadingInBackground;
		}

		public virtual unsafe bool LoadsInBackground
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getLoadsInBackground' and count(parameter)=0]"
			[Register("getLoadsInBackground", "()Z", "GetGetLoadsInBackgroundHandler")]
			get
			{
				try
				{
					// Read from Java each time, like the other boolean getters.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("getLoadsInBackground.()Z", this, null);
					return __rm;
				}
				finally
				{
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setLoadsInBackground' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register("setLoadsInBackground", "(Z)V", "GetSetLoadsInBackground_ZHandler")]
			set
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					// JniArgumentValue(bool) carries the value as a JNI boolean, matching the (Z)V
					// signature.
					__args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setLoadsInBackground.(Z)V", this, __args);
				}
				finally
				{
				}
			}
		}

		static Delegate GetGetMemberIDHandler()
		{
			if (cb_getMemberID == null)
				cb_getMemberID = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetMemberID));
			return cb_getMemberID;
		}

		static int n_GetMemberID(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Member IDs are plain ints, returned by value.
			return __this.MemberID;
		}

		public virtual unsafe int MemberID
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getMemberID' and count(parameter)=0]"
			[Register("getMemberID", "()I", "GetGetMemberIDHandler")]
			get
			{
				try
				{
					// Read-only here; it changes only together with the inventory code through
					// SetInventoryCodeAndMemberID.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("getMemberID.()I", this, null);
					return __rm;
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Still registered even though the property is obsolete, so a subclass that overrides the
		/// getter keeps receiving Java calls.
		/// </summary>
		[Obsolete]
		static Delegate GetGetOpensNativeBrowserHandler()
		{
			if (cb_getOpensNativeBrowser == null)
				cb_getOpensNativeBrowser = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetOpensNativeBrowser));
			return cb_getOpensNativeBrowser;
		}

		[Obsolete]
		static bool n_GetOpensNativeBrowser(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OpensNativeBrowser;
		}

		[Obsolete]
		static Delegate GetSetOpensNativeBrowser_ZHandler()
		{
			if (cb_setOpensNativeBrowser_Z == null)
				cb_setOpensNativeBrowser_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetOpensNativeBrowser_Z));
			return cb_setOpensNativeBrowser_Z;
		}

		[Obsolete]
		static void n_SetOpensNativeBrowser_Z(IntPtr jnienv, IntPtr native__this, bool opensNativeBrowser)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpensNativeBrowser = opensNativeBrowser;
		}

		/// <summary>
		/// Obsolete in C#, but both accessors still call the Java getter and setter as usual.
		/// </summary>
		[Obsolete("deprecated")]
		public virtual unsafe bool OpensNativeBrowser
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getOpensNativeBrowser' and count(parameter)=0]"
			[Register("getOpensNativeBrowser", "()Z", "GetGetOpensNativeBrowserHandler")]
			get
			{
				try
				{
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("getOpensNativeBrowser.()Z", this, null);
					return __rm;
				}
				finally
				{
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setOpensNativeBrowser' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register("setOpensNativeBrowser", "(Z)V", "GetSetOpensNativeBrowser_ZHandler")]
			set
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					// Packed as a JNI boolean to match setOpensNativeBrowser's (Z)V signature.
					__args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setOpensNativeBrowser.(Z)V", this, __args);
				}
				finally
				{
				}
			}
		}

		static Delegate GetGetPlacementIDHandler()
		{
			if (cb_getPlacementID == null)
				cb_getPlacementID = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPlacementID));
			return cb_getPlacementID;
		}

		static IntPtr n_GetPlacementID(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same string path as n_GetAge.
			return JNIEnv.NewString(__this.PlacementID);
		}

		static Delegate GetSetPlacementID_Ljava_lang_String_Handler()
		{
			if (cb_setPlacementID_Ljava_lang_String_ == null)
				cb_setPlacementID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetPlacementID_Ljava_lang_String_));
			return cb_setPlacementID_Ljava_lang_String_;
		}

		static void n_SetPlacementID_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementID)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The converted string reaches the virtual PlacementID setter, so an override receives
			// a C# null for a Java null.
			var placementID = JNIEnv.GetString(native_placementID, JniHandleOwnership.DoNotTransfer);
			__this.PlacementID = placementID;
		}

		public virtual unsafe string PlacementID
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getPlacementID' and count(parameter)=0]"
			[Register("getPlacementID", "()Ljava/lang/String;", "GetGetPlacementIDHandler")]
			get
			{
				try
				{
					// The value lives only on the Java side and is read on each access.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getPlacementID.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setPlacementID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register("setPlacementID", "(Ljava/lang/String;)V", "GetSetPlacementID_Ljava_lang_String_Handler")]
			set
			{
				// The Java string local reference is released in finally whether or not
				// setPlacementID throws.
				IntPtr native_value = JNIEnv.NewString(value);
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setPlacementID.(Ljava/lang/String;)V", this, __args);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		static Delegate GetGetRequestParametersHandler()
		{
			if (cb_getRequestParameters == null)
				cb_getRequestParameters = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetRequestParameters));
			return cb_getRequestParameters;
		}

		static IntPtr n_GetRequestParameters(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// UTRequestParameters is a Java object, so it goes back as a new local reference, or
			// null.
			return JNIEnv.ToLocalJniHandle(__this.RequestParameters);
		}

		public virtual unsafe Com.Briritro.Opensdk.UT.UTRequestParameters RequestParameters
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getRequestParameters' and count(parameter)=0]"
			[Register("getRequestParameters", "()Lcom/briritro/opensdk/ut/UTRequestParameters;", "GetGetRequestParametersHandler")]
			get
			{
				try
				{
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getRequestParameters.()Lcom/briritro/opensdk/ut/UTRequestParameters;", this, null);
					// Resolved to the UTRequestParameters peer in the UT namespace. There is no
					// setter.
					return Java.Lang.Object.GetObject<Com.Briritro.Opensdk.UT.UTRequestParameters>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
		}

		static Delegate GetGetReserveHandler()
		{
			if (cb_getReserve == null)
				cb_getReserve = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_F(n_GetReserve));
			return cb_getReserve;
		}

		static float n_GetReserve(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Floats cross JNI by value, unchanged.
			return __this.Reserve;
		}

		static Delegate GetSetReserve_FHandler()
		{
			if (cb_setReserve_F == null)
				cb_setReserve_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_SetReserve_F));
			return cb_setReserve_F;
		}

		static void n_SetReserve_F(IntPtr jnienv, IntPtr native__this, float reserve)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java float arrives as a C# float and goes straight to the virtual setter.
			__this.Reserve = reserve;
		}

		public virtual unsafe float Reserve
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getReserve' and count(parameter)=0]"
			[Register("getReserve", "()F", "GetGetReserveHandler")]
			get
			{
				try
				{
					// InvokeVirtualSingleMethod matches the ()F signature. A C# float and a Java
					// float are both 32-bit IEEE values, so no conversion happens.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod("getReserve.()F", this, null);
					return __rm;
				}
				finally
				{
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setReserve' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register("setReserve", "(F)V", "GetSetReserve_FHandler")]
			set
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					// Packed as a JNI float for (F)V. A reserve of 0.5f is sent as exactly 0.5f.
					__args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setReserve.(F)V", this, __args);
				}
				finally
				{
				}
			}
		}

		static Delegate GetGetShouldServePSAsHandler()
		{
			if (cb_getShouldServePSAs == null)
				cb_getShouldServePSAs = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetShouldServePSAs));
			return cb_getShouldServePSAs;
		}

		static bool n_GetShouldServePSAs(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's flag to Java as a plain boolean.
			return __this.ShouldServePSAs;
		}

		static Delegate GetSetShouldServePSAs_ZHandler()
		{
			if (cb_setShouldServePSAs_Z == null)
				cb_setShouldServePSAs_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetShouldServePSAs_Z));
			return cb_setShouldServePSAs_Z;
		}

		static void n_SetShouldServePSAs_Z(IntPtr jnienv, IntPtr native__this, bool shouldServePSAs)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the Java boolean to the virtual setter.
			__this.ShouldServePSAs = shouldServePSAs;
		}

		public virtual unsafe bool ShouldServePSAs
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getShouldServePSAs' and count(parameter)=0]"
			[Register("getShouldServePSAs", "()Z", "GetGetShouldServePSAsHandler")]
			get
			{
				try
				{
					// Read from Java on each access.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("getShouldServePSAs.()Z", this, null);
					return __rm;
				}
				finally
				{
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setShouldServePSAs' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register("setShouldServePSAs", "(Z)V", "GetSetShouldServePSAs_ZHandler")]
			set
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					// Packed as a JNI boolean for setShouldServePSAs(Z)V.
					__args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setShouldServePSAs.(Z)V", this, __args);
				}
				finally
				{
				}
			}
		}

		static Delegate GetGetShowLoadingIndicatorHandler()
		{
			if (cb_getShowLoadingIndicator == null)
				cb_getShowLoadingIndicator = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetShowLoadingIndicator));
			return cb_getShowLoadingIndicator;
		}

		static bool n_GetShowLoadingIndicator(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's flag as a plain boolean.
			return __this.ShowLoadingIndicator;
		}

		static Delegate GetSetShowLoadingIndicator_ZHandler()
		{
			if (cb_setShowLoadingIndicator_Z == null)
				cb_setShowLoadingIndicator_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetShowLoadingIndicator_Z));
			return cb_setShowLoadingIndicator_Z;
		}

		static void n_SetShowLoadingIndicator_Z(IntPtr jnienv, IntPtr native__this, bool show)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Arrives as a bool and is forwarded to the virtual setter.
			__this.ShowLoadingIndicator = show;
		}

		public virtual unsafe bool ShowLoadingIndicator
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getShowLoadingIndicator' and count(parameter)=0]"
			[Register("getShowLoadingIndicator", "()Z", "GetGetShowLoadingIndicatorHandler")]
			get
			{
				try
				{
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("getShowLoadingIndicator.()Z", this, null);
					return __rm;
				}
				finally
				{
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setShowLoadingIndicator' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register("setShowLoadingIndicator", "(Z)V", "GetSetShowLoadingIndicator_ZHandler")]
			set
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					// Packed as a JNI boolean to match setShowLoadingIndicator(Z)V.
					__args[0] = new JniArgumentValue(value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setShowLoadingIndicator.(Z)V", this, __args);
				}
				finally
				{
				}
			}
		}

		static Delegate GetActivityOnDestroyHandler()
		{
			// The three lifecycle handlers serve abstract methods. There is no C# body that calls
			// Java, so the n_ callback reaches only a subclass's own implementation.
			if (cb_activityOnDestroy == null)
				cb_activityOnDestroy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ActivityOnDestroy));
			return cb_activityOnDestroy;
		}

		static void n_ActivityOnDestroy(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the subclass's ActivityOnDestroy. An exception thrown there goes through the
			// wrapper built by the handler above.
			__this.ActivityOnDestroy();
		}

		static Delegate GetActivityOnPauseHandler()
		{
			if (cb_activityOnPause == null)
				cb_activityOnPause = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ActivityOnPause));
			return cb_activityOnPause;
		}

		static void n_ActivityOnPause(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same path, for the pause callback.
			__this.ActivityOnPause();
		}

		static Delegate GetActivityOnResumeHandler()
		{
			if (cb_activityOnResume == null)
				cb_activityOnResume = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ActivityOnResume));
			return cb_activityOnResume;
		}

		static void n_ActivityOnResume(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same path, for the resume callback.
			__this.ActivityOnResume();
		}

		static Delegate GetAddCustomKeywords_Ljava_lang_String_Ljava_lang_String_Handler()
		{
			if (cb_addCustomKeywords_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addCustomKeywords_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_AddCustomKeywords_Ljava_lang_String_Ljava_lang_String_));
			return cb_addCustomKeywords_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_AddCustomKeywords_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are read without taking over the caller's references; a Java null for
			// either becomes a C# null.
			var key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
			var value = JNIEnv.GetString(native_value, JniHandleOwnership.DoNotTransfer);
			// The virtual call lets a managed override handle the key and value pair.
			__this.AddCustomKeywords(key, value);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='addCustomKeywords' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register("addCustomKeywords", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddCustomKeywords_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddCustomKeywords(string key, string value)
		{
			// Both strings become Java local references before the call. A null key or value is
			// passed as a Java null.
			IntPtr native_key = JNIEnv.NewString(key);
			IntPtr native_value = JNIEnv.NewString(value);
			try
			{
				// Two slots in key, value order, matching (Ljava/lang/String;Ljava/lang/String;)V.
				// stackalloc avoids a heap array.
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_key);
				__args[1] = new JniArgumentValue(native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("addCustomKeywords.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			}
			finally
			{
				// Both local references are released in finally, after the call has used them.
				JNIEnv.DeleteLocalRef(native_key);
				JNIEnv.DeleteLocalRef(native_value);
			}
		}

		static Delegate GetClearCustomKeywordsHandler()
		{
			if (cb_clearCustomKeywords == null)
				cb_clearCustomKeywords = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ClearCustomKeywords));
			return cb_clearCustomKeywords;
		}

		static void n_ClearCustomKeywords(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes to the virtual ClearCustomKeywords, so a subclass override runs.
			__this.ClearCustomKeywords();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='clearCustomKeywords' and count(parameter)=0]"
		[Register("clearCustomKeywords", "()V", "GetClearCustomKeywordsHandler")]
		public virtual unsafe void ClearCustomKeywords()
		{
			try
			{
				// The call takes no arguments, so null is passed instead of an argument block.
				_members.InstanceMethods.InvokeVirtualVoidMethod("clearCustomKeywords.()V", this, null);
			}
			finally
			{
			}
		}

		static Delegate GetDestroyHandler()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Destroy));
			return cb_destroy;
		}

		static void n_Destroy(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// When Java calls destroy on a managed subclass, its Destroy override runs here.
			__this.Destroy();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='destroy' and count(parameter)=0]"
		[Register("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy()
		{
			try
			{
				// Only the Java destroy() is called; nothing here disposes the managed wrapper.
				_members.InstanceMethods.InvokeVirtualVoidMethod("destroy.()V", this, null);
			}
			finally
			{
			}
		}

		static Delegate GetLoadAdHandler()
		{
			if (cb_loadAd == null)
				cb_loadAd = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_LoadAd));
			return cb_loadAd;
		}

		static bool n_LoadAd(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bool result of the managed override goes straight back to Java.
			return __this.LoadAd();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='loadAd' and count(parameter)=0]"
		[Register("loadAd", "()Z", "GetLoadAdHandler")]
		public virtual unsafe bool LoadAd()
		{
			try
			{
				// Returns Java's boolean result from loadAd() unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("loadAd.()Z", this, null);
				return __rm;
			}
			finally
			{
			}
		}

		static Delegate GetLoadAd_Ljava_lang_String_Handler()
		{
			// A separate delegate field serves the overload that takes a placement ID. The suffix
			// in the field and handler names keeps it apart from the loadAd with no arguments.
			if (cb_loadAd_Ljava_lang_String_ == null)
				cb_loadAd_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_LoadAd_Ljava_lang_String_));
			return cb_loadAd_Ljava_lang_String_;
		}

		static bool n_LoadAd_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementID)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var placementID = JNIEnv.GetString(native_placementID, JniHandleOwnership.DoNotTransfer);
			// Overload resolution picks LoadAd(string) rather than LoadAd(), because placementID
			// is a string.
			bool __ret = __this.LoadAd(placementID);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='loadAd' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("loadAd", "(Ljava/lang/String;)Z", "GetLoadAd_Ljava_lang_String_Handler")]
		public virtual unsafe bool LoadAd(string placementID)
		{
			// A null placementID is passed to Java as a null string.
			IntPtr native_placementID = JNIEnv.NewString(placementID);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_placementID);
				// The key includes the (Ljava/lang/String;)Z signature, which selects this
				// overload on the Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("loadAd.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_placementID);
			}
		}

		static Delegate GetLoadAdFromHtml_Ljava_lang_String_IIHandler()
		{
			if (cb_loadAdFromHtml_Ljava_lang_String_II == null)
				cb_loadAdFromHtml_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLII_V(n_LoadAdFromHtml_Ljava_lang_String_II));
			return cb_loadAdFromHtml_Ljava_lang_String_II;
		}

		static void n_LoadAdFromHtml_Ljava_lang_String_II(IntPtr jnienv, IntPtr native__this, IntPtr native_html, int width, int height)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var html = JNIEnv.GetString(native_html, JniHandleOwnership.DoNotTransfer);
			// Calls the protected virtual method, so a subclass override receives the HTML and the
			// size.
			__this.LoadAdFromHtml(html, width, height);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='loadAdFromHtml' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register("loadAdFromHtml", "(Ljava/lang/String;II)V", "GetLoadAdFromHtml_Ljava_lang_String_IIHandler")]
		protected virtual unsafe void LoadAdFromHtml(string html, int width, int height)
		{
			IntPtr native_html = JNIEnv.NewString(html);
			try
			{
				// Three slots in signature order: String, int, int. For a 320 by 50 creative, slot
				// 1 holds 320 and slot 2 holds 50.
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				__args[0] = new JniArgumentValue(native_html);
				__args[1] = new JniArgumentValue(width);
				__args[2] = new JniArgumentValue(height);
				_members.InstanceMethods.InvokeVirtualVoidMethod("loadAdFromHtml.(Ljava/lang/String;II)V", this, __args);
			}
			finally
			{
				// The Java string for the HTML is released even if loadAdFromHtml throws; the two
				// ints need no cleanup.
				JNIEnv.DeleteLocalRef(native_html);
			}
		}

		[Obsolete]
		static Delegate GetLoadAdOffscreenHandler()
		{
			// Obsolete like the method it serves, but still registered so overrides stay reachable
			// from Java.
			if (cb_loadAdOffscreen == null)
				cb_loadAdOffscreen = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_LoadAdOffscreen));
			return cb_loadAdOffscreen;
		}

		[Obsolete]
		static void n_LoadAdOffscreen(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadAdOffscreen();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='loadAdOffscreen' and count(parameter)=0]"
		[Obsolete("deprecated")]
		[Register("loadAdOffscreen", "()V", "GetLoadAdOffscreenHandler")]
		public virtual unsafe void LoadAdOffscreen()
		{
			try
			{
				// Obsolete in C#, yet it still calls the Java loadAdOffscreen() as usual.
				_members.InstanceMethods.InvokeVirtualVoidMethod("loadAdOffscreen.()V", this, null);
			}
			finally
			{
			}
		}

		static Delegate GetLoadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_Handler()
		{
			// Serves the abstract, protected LoadVariablesFromXML, so Java calls reach only a
			// subclass's implementation.
			if (cb_loadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_ == null)
				cb_loadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_LoadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_));
			return cb_loadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_;
		}

		static void n_LoadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context and the attribute set arrive as borrowed references and are wrapped as
			// their peers before the call.
			var p0 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = Java.Lang.Object.GetObject<Android.Util.IAttributeSet>(native_p1, JniHandleOwnership.DoNotTransfer);
			__this.LoadVariablesFromXML(p0, p1);
		}

		static Delegate GetRemoveCustomKeyword_Ljava_lang_String_Handler()
		{
			if (cb_removeCustomKeyword_Ljava_lang_String_ == null)
				cb_removeCustomKeyword_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_RemoveCustomKeyword_Ljava_lang_String_));
			return cb_removeCustomKeyword_Ljava_lang_String_;
		}

		static void n_RemoveCustomKeyword_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java null becomes a C# null before the virtual call.
			var key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
			__this.RemoveCustomKeyword(key);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='removeCustomKeyword' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("removeCustomKeyword", "(Ljava/lang/String;)V", "GetRemoveCustomKeyword_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveCustomKeyword(string key)
		{
			// The key becomes a Java string, which the finally block releases.
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				_members.InstanceMethods.InvokeVirtualVoidMethod("removeCustomKeyword.(Ljava/lang/String;)V", this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		static Delegate GetSetInventoryCodeAndMemberID_ILjava_lang_String_Handler()
		{
			if (cb_setInventoryCodeAndMemberID_ILjava_lang_String_ == null)
				cb_setInventoryCodeAndMemberID_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_V(n_SetInventoryCodeAndMemberID_ILjava_lang_String_));
			return cb_setInventoryCodeAndMemberID_ILjava_lang_String_;
		}

		static void n_SetInventoryCodeAndMemberID_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int memberID, IntPtr native_inventoryCode)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument order follows Java: the int member ID first, then the inventory code
			// string.
			var inventoryCode = JNIEnv.GetString(native_inventoryCode, JniHandleOwnership.DoNotTransfer);
			__this.SetInventoryCodeAndMemberID(memberID, inventoryCode);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setInventoryCodeAndMemberID' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register("setInventoryCodeAndMemberID", "(ILjava/lang/String;)V", "GetSetInventoryCodeAndMemberID_ILjava_lang_String_Handler")]
		public virtual unsafe void SetInventoryCodeAndMemberID(int memberID, string inventoryCode)
		{
			IntPtr native_inventoryCode = JNIEnv.NewString(inventoryCode);
			try
			{
				// Two slots. For member 42 and code "abc", slot 0 holds 42 and slot 1 holds the
				// Java string for "abc", as (ILjava/lang/String;)V requires.
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(memberID);
				__args[1] = new JniArgumentValue(native_inventoryCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setInventoryCodeAndMemberID.(ILjava/lang/String;)V", this, __args);
			}
			finally
			{
				// Only the string needs releasing; the int was passed by value.
				JNIEnv.DeleteLocalRef(native_inventoryCode);
			}
		}

		static Delegate GetSetShouldResizeParent_ZHandler()
		{
			if (cb_setShouldResizeParent_Z == null)
				cb_setShouldResizeParent_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetShouldResizeParent_Z));
			return cb_setShouldResizeParent_Z;
		}

		static void n_SetShouldResizeParent_Z(IntPtr jnienv, IntPtr native__this, bool shouldResizeParent)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes to the protected virtual SetShouldResizeParent, which subclasses may override.
			__this.SetShouldResizeParent(shouldResizeParent);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='setShouldResizeParent' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register("setShouldResizeParent", "(Z)V", "GetSetShouldResizeParent_ZHandler")]
		protected virtual unsafe void SetShouldResizeParent(bool shouldResizeParent)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(shouldResizeParent);
				// Packed as a JNI boolean for (Z)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setShouldResizeParent.(Z)V", this, __args);
			}
			finally
			{
			}
		}

		/// <summary>
		/// All six AdListener-based events share weak_implementor___SetAdListener, so they use one
		/// implementor and one Java listener. Subscribing to AdClicked after AdCollapsed adds to
		/// that same implementor instead of installing a second one.
		/// </summary>
		public event EventHandler<AdClickedOpenBrowserHandlerEventArgs> AdClickedOpenBrowserHandler
		{
			add
			{
				// Adding a handler first ensures an IAdListenerImplementor exists. If needed, one
				// is created with __CreateIAdListenerImplementor and passed to the AdListener
				// setter. The handler is then attached to that implementor's field for this
				// callback.
				EventHelper.AddEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						__CreateIAdListenerImplementor,
						__v => AdListener = __v,
						__h => __h.OnAdClickedOpenBrowserHandlerHandler += value);
			}
			remove
			{
				// Removing detaches the handler. When __IsEmpty reports that no handlers are left
				// on the implementor, AdListener is set to null and the Java listener is cleared.
				EventHelper.RemoveEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						IAdListenerImplementor.__IsEmpty,
						__v => AdListener = null,
						__h => __h.OnAdClickedOpenBrowserHandlerHandler -= value);
			}
		}

		/// <summary>
		/// Uses the same shared implementor as AdClickedOpenBrowserHandler; only the handler field
		/// differs.
		/// </summary>
		public event EventHandler<AdClickedEventArgs> AdClicked
		{
			add
			{
				EventHelper.AddEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						__CreateIAdListenerImplementor,
						__v => AdListener = __v,
						__h => __h.OnAdClickedHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						IAdListenerImplementor.__IsEmpty,
						__v => AdListener = null,
						__h => __h.OnAdClickedHandler -= value);
			}
		}

		/// <summary>
		/// Same pattern, attaching to OnAdCollapsedHandler on the shared implementor.
		/// </summary>
		public event EventHandler<AdCollapsedEventArgs> AdCollapsed
		{
			add
			{
				EventHelper.AddEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						__CreateIAdListenerImplementor,
						__v => AdListener = __v,
						__h => __h.OnAdCollapsedHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						IAdListenerImplementor.__IsEmpty,
						__v => AdListener = null,
						__h => __h.OnAdCollapsedHandler -= value);
			}
		}

		/// <summary>
		/// Same pattern, attaching to OnAdExpandedHandler.
		/// </summary>
		public event EventHandler<AdExpandedEventArgs> AdExpanded
		{
			add
			{
				EventHelper.AddEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						__CreateIAdListenerImplementor,
						__v => AdListener = __v,
						__h => __h.OnAdExpandedHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						IAdListenerImplementor.__IsEmpty,
						__v => AdListener = null,
						__h => __h.OnAdExpandedHandler -= value);
			}
		}

		/// <summary>
		/// AdLoadedAdView and AdLoadedAdNativeAdResponse attach to different handler fields of the
		/// same implementor.
		/// </summary>
		public event EventHandler<AdLoadedAdViewEventArgs> AdLoadedAdView
		{
			add
			{
				EventHelper.AddEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						__CreateIAdListenerImplementor,
						__v => AdListener = __v,
						__h => __h.AdLoadedAdViewHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						IAdListenerImplementor.__IsEmpty,
						__v => AdListener = null,
						__h => __h.AdLoadedAdViewHandler -= value);
			}
		}

		public event EventHandler<AdLoadedAdNativeAdResponseEventArgs> AdLoadedAdNativeAdResponse
		{
			add
			{
				EventHelper.AddEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						__CreateIAdListenerImplementor,
						__v => AdListener = __v,
						__h => __h.AdLoadedAdNativeAdResponseHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						IAdListenerImplementor.__IsEmpty,
						__v => AdListener = null,
						__h => __h.AdLoadedAdNativeAdResponseHandler -= value);
			}
		}

		/// <summary>
		/// Failure handlers attach to OnAdRequestFailedHandler. Removing the last AdListener-based
		/// handler of any kind clears the Java listener.
		/// </summary>
		public event EventHandler<AdRequestFailedEventArgs> AdRequestFailed
		{
			add
			{
				EventHelper.AddEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						__CreateIAdListenerImplementor,
						__v => AdListener = __v,
						__h => __h.OnAdRequestFailedHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IAdListener, IAdListenerImplementor>(
						ref weak_implementor___SetAdListener,
						IAdListenerImplementor.__IsEmpty,
						__v => AdListener = null,
						__h => __h.OnAdRequestFailedHandler -= value);
			}
		}

		IAdListenerImplementor __CreateIAdListenerImplementor()
		{
			// Passes this view to the new implementor. The add accessors call this when they hold
			// no live implementor.
			return new IAdListenerImplementor(this);
		}

		public event EventHandler<AppEventEventArgs> AppEvent
		{
			add
			{
				// Same add and remove pattern as the AdListener events, but with its own weak
				// reference and the AppEventListener property, so it does not disturb the
				// AdListener implementor.
				EventHelper.AddEventHandler<IAppEventListener, IAppEventListenerImplementor>(
						ref weak_implementor___SetAppEventListener,
						__CreateIAppEventListenerImplementor,
						__v => AppEventListener = __v,
						__h => __h.Handler += value);
			}
			remove
			{
				// When the last AppEvent handler is removed, AppEventListener is set to null and
				// the Java listener is cleared.
				EventHelper.RemoveEventHandler<IAppEventListener, IAppEventListenerImplementor>(
						ref weak_implementor___SetAppEventListener,
						IAppEventListenerImplementor.__IsEmpty,
						__v => AppEventListener = null,
						__h => __h.Handler -= value);
			}
		}

		IAppEventListenerImplementor __CreateIAppEventListenerImplementor()
		{
			// Binds the implementor to this view for AppEvent callbacks.
			return new IAppEventListenerImplementor(this);
		}

		static Delegate GetGetMediaTypeHandler()
		{
			if (cb_getMediaType == null)
				cb_getMediaType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetMediaType));
			return cb_getMediaType;
		}

		static IntPtr n_GetMediaType(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<AdView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the subclass's MediaType and returns a new local reference to it, or null, to
			// Java.
			return JNIEnv.ToLocalJniHandle(__this.MediaType);
		}
	}
}
