/*
 * Lets managed code use a Java object that implements the NativeAdResponse interface as an
 * INativeAdResponse, and lets Java call back into a managed implementation of the same interface.
 * For outbound calls, each property or method looks up its JNI method ID on class_ref the first
 * time it is used and caches it in a per-instance field. It then calls through JNIEnv on the
 * wrapped handle and converts the result into a .NET string, a wrapper object, a dictionary or a
 * bool. For inbound calls, each member has a static connector that caches a delegate around an n_
 * method. That n_ method finds the managed peer for the raw handle, calls the matching interface
 * member and turns the result back into a JNI value. The constructor must pass Validate and set
 * class_ref before any member runs, and Dispose releases class_ref.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;

namespace Com.Briritro.Opensdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']"
	[Register ("com/briritro/opensdk/NativeAdResponse", DoNotGenerateAcw=true)]
	internal class INativeAdResponseInvoker : global::Java.Lang.Object, global::Com.Briritro.Opensdk.INativeAdResponse {
		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped object, not to the
		/// interface. It is set in the constructor, used for every GetMethodID below and released
		/// in Dispose. Because IDs are looked up on the actual class, they resolve to that class's
		/// implementation of each interface method.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's class reference, taken from the shared peer metadata. Only Validate uses
		/// it, to check that a handle really implements the interface; class_ref serves the method
		/// lookups instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed peer for a raw handle typed as INativeAdResponse. transfer tells the
		/// runtime whether the caller's JNI reference now belongs to the wrapper (TransferLocalRef)
		/// or stays with the caller (DoNotTransfer).
		/// </summary>
		public static INativeAdResponse GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.INativeAdResponse> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base-constructor argument, so the check runs before the base type
		/// takes ownership of the handle. An object that does not implement the interface throws
		/// InvalidCastException naming its actual Java class. On success the handle is returned
		/// unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.briritro.opensdk.NativeAdResponse"));
			return handle;
		}
		
		/// <summary>
		/// Deletes the global class reference only if one is held, then zeroes the field so that a
		/// second Dispose call does not delete it twice. The base Dispose runs last and releases
		/// the wrapped object's own handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// By the time this body runs, the base type already holds the validated handle, so Handle
		/// below is usable.
		/// </summary>
		public INativeAdResponseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid within the current JNI
			// frame. It is promoted to a global reference so it can be kept in a field, and the
			// local one is deleted at once so it does not fill the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Peer metadata for the Java interface name, tied to this invoker type. It is the source
		/// of java_class_ref, JniPeerMembers and ThresholdType, and it is shared by all instances.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/NativeAdResponse", typeof (INativeAdResponseInvoker));

		/// <summary>
		/// Read-only Java getter. The Register attribute names the Java method, its JNI signature
		/// and the connector that returns the inbound delegate.
		/// </summary>
		[Register ("getAdStarRating", "()Lcom/briritro/opensdk/NativeAdResponse$Rating;", "GetGetAdStarRatingHandler")]
		public unsafe global::Com.Briritro.Opensdk.NativeAdResponseRating AdStarRating {
			get {
				// Method IDs are looked up once per instance and reused. IntPtr.Zero means not
				// looked up yet.
				if (id_getAdStarRating == IntPtr.Zero)
					id_getAdStarRating = JNIEnv.GetMethodID (class_ref, "getAdStarRating", "()Lcom/briritro/opensdk/NativeAdResponse$Rating;");
				// CallObjectMethod returns a local reference. TransferLocalRef hands it to the
				// wrapper so nothing here deletes it. A null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseRating> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAdStarRating), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache shared by all instances. It stays null until the connector below is first
		/// called.
		/// </summary>
		static Delegate cb_getAdStarRating;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute above. The Android runtime calls it to get the
		/// delegate it binds to getAdStarRating when Java invokes that method on a managed
		/// implementation.
		/// </summary>
		static Delegate GetGetAdStarRatingHandler ()
		{
			if (cb_getAdStarRating == null)
				cb_getAdStarRating = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAdStarRating);
			return cb_getAdStarRating;
		}

		/// <summary>
		/// Inbound path. native__this is borrowed from the Java caller, hence DoNotTransfer.
		/// ToLocalJniHandle then creates a new local reference, which becomes the Java return
		/// value.
		/// </summary>
		static IntPtr n_GetAdStarRating (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AdStarRating);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the getAdStarRating method ID, filled on the first read of
		/// AdStarRating.
		/// </summary>
		IntPtr id_getAdStarRating;

		/// <summary>
		/// Same lazy-ID pattern as AdStarRating, but with a Java String result.
		/// </summary>
		[Register ("getAdditionalDescription", "()Ljava/lang/String;", "GetGetAdditionalDescriptionHandler")]
		public unsafe string AdditionalDescription {
			get {
				if (id_getAdditionalDescription == IntPtr.Zero)
					id_getAdditionalDescription = JNIEnv.GetMethodID (class_ref, "getAdditionalDescription", "()Ljava/lang/String;");
				// GetString with TransferLocalRef converts the Java String to a .NET string and
				// takes ownership of the returned local reference, so it is freed without a
				// separate DeleteLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAdditionalDescription), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getAdditionalDescription;
#pragma warning disable 0169
		static Delegate GetGetAdditionalDescriptionHandler ()
		{
			if (cb_getAdditionalDescription == null)
				cb_getAdditionalDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAdditionalDescription);
			return cb_getAdditionalDescription;
		}

		/// <summary>
		/// The managed string from the implementation is turned into a new Java String local
		/// reference, which Java receives as the return value.
		/// </summary>
		static IntPtr n_GetAdditionalDescription (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdditionalDescription);
		}
#pragma warning restore 0169

		IntPtr id_getAdditionalDescription;

		/// <summary>
		/// Read-only String getter following the same pattern as AdditionalDescription.
		/// </summary>
		[Register ("getCallToAction", "()Ljava/lang/String;", "GetGetCallToActionHandler")]
		public unsafe string CallToAction {
			get {
				if (id_getCallToAction == IntPtr.Zero)
					id_getCallToAction = JNIEnv.GetMethodID (class_ref, "getCallToAction", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCallToAction), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCallToAction;
#pragma warning disable 0169
		static Delegate GetGetCallToActionHandler ()
		{
			if (cb_getCallToAction == null)
				cb_getCallToAction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCallToAction);
			return cb_getCallToAction;
		}

		/// <summary>
		/// Inbound path for getCallToAction. It resolves the borrowed peer and returns the string
		/// as a new Java local reference.
		/// </summary>
		static IntPtr n_GetCallToAction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CallToAction);
		}
#pragma warning restore 0169

		IntPtr id_getCallToAction;

		/// <summary>
		/// Read-write property. Because the getter and setter map to two different Java methods,
		/// each accessor carries its own Register attribute. Their connector names include this
		/// type and its assembly so the runtime can locate them.
		/// </summary>
		public unsafe string CreativeId {
			[Register ("getCreativeId", "()Ljava/lang/String;", "GetGetCreativeIdHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")]
			get {
				if (id_getCreativeId == IntPtr.Zero)
					id_getCreativeId = JNIEnv.GetMethodID (class_ref, "getCreativeId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCreativeId), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCreativeId", "(Ljava/lang/String;)V", "GetSetCreativeId_Ljava_lang_String_Handler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")]
			set {
				// The setter keeps its own method ID, separate from the getter's, because
				// setCreativeId has a different name and signature.
				if (id_setCreativeId_Ljava_lang_String_ == IntPtr.Zero)
					id_setCreativeId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCreativeId", "(Ljava/lang/String;)V");
				// The managed string is copied into a new Java String local reference, which must
				// be released after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				// One-element JNI argument array on the stack, matching the single String
				// parameter in the signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setCreativeId_Ljava_lang_String_, __args);
				// Released only after CallVoidMethod returns. If the Java method kept the string,
				// its own reference keeps the object alive; only this native handle goes away.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_getCreativeId;
#pragma warning disable 0169
		static Delegate GetGetCreativeIdHandler ()
		{
			if (cb_getCreativeId == null)
				cb_getCreativeId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCreativeId);
			return cb_getCreativeId;
		}

		/// <summary>
		/// Inbound getter for getCreativeId. It returns the managed value as a new Java String
		/// local reference.
		/// </summary>
		static IntPtr n_GetCreativeId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CreativeId);
		}
#pragma warning restore 0169

		static Delegate cb_setCreativeId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCreativeId_Ljava_lang_String_Handler ()
		{
			if (cb_setCreativeId_Ljava_lang_String_ == null)
				cb_setCreativeId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCreativeId_Ljava_lang_String_);
			return cb_setCreativeId_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound setter. native_p0 is the caller's argument reference, so it is read with
		/// DoNotTransfer and never deleted here. The converted string is then assigned through the
		/// managed property.
		/// </summary>
		static void n_SetCreativeId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreativeId = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter IDs are cached separately, each filled on the first use of its
		/// accessor.
		/// </summary>
		IntPtr id_getCreativeId;
		IntPtr id_setCreativeId_Ljava_lang_String_;

		/// <summary>
		/// Read-only String getter. The lazy ID lookup and TransferLocalRef conversion work as in
		/// AdditionalDescription.
		/// </summary>
		[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
		public unsafe string Description {
			get {
				if (id_getDescription == IntPtr.Zero)
					id_getDescription = JNIEnv.GetMethodID (class_ref, "getDescription", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDescription), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDescription;
#pragma warning disable 0169
		static Delegate GetGetDescriptionHandler ()
		{
			if (cb_getDescription == null)
				cb_getDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDescription);
			return cb_getDescription;
		}

		/// <summary>
		/// Inbound getDescription. It converts the managed result into a new Java String local
		/// reference.
		/// </summary>
		static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Description);
		}
#pragma warning restore 0169

		IntPtr id_getDescription;

		/// <summary>
		/// Read-only String getter. The ID is cached in id_getFullText after the first read.
		/// </summary>
		[Register ("getFullText", "()Ljava/lang/String;", "GetGetFullTextHandler")]
		public unsafe string FullText {
			get {
				if (id_getFullText == IntPtr.Zero)
					id_getFullText = JNIEnv.GetMethodID (class_ref, "getFullText", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getFullText), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFullText;
#pragma warning disable 0169
		static Delegate GetGetFullTextHandler ()
		{
			if (cb_getFullText == null)
				cb_getFullText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFullText);
			return cb_getFullText;
		}

		static IntPtr n_GetFullText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FullText);
		}
#pragma warning restore 0169

		IntPtr id_getFullText;

		/// <summary>
		/// Java boolean getter. The result is a primitive, so there is no reference to take
		/// ownership of or free.
		/// </summary>
		[Register ("hasExpired", "()Z", "GetHasExpiredHandler")]
		public unsafe bool HasExpired {
			get {
				if (id_hasExpired == IntPtr.Zero)
					id_hasExpired = JNIEnv.GetMethodID (class_ref, "hasExpired", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasExpired);
			}
		}

		static Delegate cb_hasExpired;
#pragma warning disable 0169
		static Delegate GetHasExpiredHandler ()
		{
			if (cb_hasExpired == null)
				cb_hasExpired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasExpired);
			return cb_hasExpired;
		}

		/// <summary>
		/// Inbound hasExpired. The bool goes straight back to Java with no conversion of
		/// references.
		/// </summary>
		static bool n_HasExpired (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasExpired;
		}
#pragma warning restore 0169

		IntPtr id_hasExpired;

		/// <summary>
		/// Read-write Bitmap property, with a separate Register attribute and method ID for each
		/// accessor, as with CreativeId.
		/// </summary>
		public unsafe global::Android.Graphics.Bitmap Icon {
			[Register ("getIcon", "()Landroid/graphics/Bitmap;", "GetGetIconHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")]
			get {
				if (id_getIcon == IntPtr.Zero)
					id_getIcon = JNIEnv.GetMethodID (class_ref, "getIcon", "()Landroid/graphics/Bitmap;");
				// The returned Bitmap local reference is owned by the resulting wrapper, and a
				// null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getIcon), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIcon", "(Landroid/graphics/Bitmap;)V", "GetSetIcon_Landroid_graphics_Bitmap_Handler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")]
			set {
				if (id_setIcon_Landroid_graphics_Bitmap_ == IntPtr.Zero)
					id_setIcon_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "setIcon", "(Landroid/graphics/Bitmap;)V");
				JValue* __args = stackalloc JValue [1];
				// A null Bitmap is passed as a zero handle, which Java receives as null. Otherwise
				// the Bitmap's existing handle is passed as is. No new reference is created, so
				// unlike the CreativeId setter there is nothing to delete afterward.
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setIcon_Landroid_graphics_Bitmap_, __args);
			}
		}

		static Delegate cb_getIcon;
#pragma warning disable 0169
		static Delegate GetGetIconHandler ()
		{
			if (cb_getIcon == null)
				cb_getIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIcon);
			return cb_getIcon;
		}

		static IntPtr n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Inbound getIcon. The managed Bitmap is returned as a new local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.Icon);
		}
#pragma warning restore 0169

		static Delegate cb_setIcon_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetSetIcon_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_setIcon_Landroid_graphics_Bitmap_ == null)
				cb_setIcon_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIcon_Landroid_graphics_Bitmap_);
			return cb_setIcon_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Inbound setIcon. Both the object and the Bitmap argument are borrowed from the Java
		/// caller and wrapped with DoNotTransfer before the managed setter runs.
		/// </summary>
		static void n_SetIcon_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Icon = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter IDs for the Icon property, each looked up on first use.
		/// </summary>
		IntPtr id_getIcon;
		IntPtr id_setIcon_Landroid_graphics_Bitmap_;

		/// <summary>
		/// Read-only String getter with the same lazy lookup as the other String properties.
		/// </summary>
		[Register ("getIconUrl", "()Ljava/lang/String;", "GetGetIconUrlHandler")]
		public unsafe string IconUrl {
			get {
				if (id_getIconUrl == IntPtr.Zero)
					id_getIconUrl = JNIEnv.GetMethodID (class_ref, "getIconUrl", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getIconUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getIconUrl;
#pragma warning disable 0169
		static Delegate GetGetIconUrlHandler ()
		{
			if (cb_getIconUrl == null)
				cb_getIconUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconUrl);
			return cb_getIconUrl;
		}

		static IntPtr n_GetIconUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.IconUrl);
		}
#pragma warning restore 0169

		IntPtr id_getIconUrl;

		/// <summary>
		/// Read-write Bitmap property handled exactly like Icon: the getter takes ownership of the
		/// returned reference, and the setter passes the value's own handle, or zero for null.
		/// </summary>
		public unsafe global::Android.Graphics.Bitmap Image {
			[Register ("getImage", "()Landroid/graphics/Bitmap;", "GetGetImageHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")]
			get {
				if (id_getImage == IntPtr.Zero)
					id_getImage = JNIEnv.GetMethodID (class_ref, "getImage", "()Landroid/graphics/Bitmap;");
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getImage), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setImage", "(Landroid/graphics/Bitmap;)V", "GetSetImage_Landroid_graphics_Bitmap_Handler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")]
			set {
				if (id_setImage_Landroid_graphics_Bitmap_ == IntPtr.Zero)
					id_setImage_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "setImage", "(Landroid/graphics/Bitmap;)V");
				JValue* __args = stackalloc JValue [1];
				// The value's handle is borrowed for the call only, so nothing is freed after
				// CallVoidMethod.
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setImage_Landroid_graphics_Bitmap_, __args);
			}
		}

		static Delegate cb_getImage;
#pragma warning disable 0169
		static Delegate GetGetImageHandler ()
		{
			if (cb_getImage == null)
				cb_getImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImage);
			return cb_getImage;
		}

		static IntPtr n_GetImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Image);
		}
#pragma warning restore 0169

		static Delegate cb_setImage_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetSetImage_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_setImage_Landroid_graphics_Bitmap_ == null)
				cb_setImage_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetImage_Landroid_graphics_Bitmap_);
			return cb_setImage_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Inbound setImage. Both handles are borrowed, then the managed Image setter is called.
		/// </summary>
		static void n_SetImage_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Image = p0;
		}
#pragma warning restore 0169

		IntPtr id_getImage;
		IntPtr id_setImage_Landroid_graphics_Bitmap_;

		/// <summary>
		/// Getter returning a wrapper for the nested ImageSize Java type. The returned local
		/// reference is owned by that wrapper.
		/// </summary>
		[Register ("getImageSize", "()Lcom/briritro/opensdk/NativeAdResponse$ImageSize;", "GetGetImageSizeHandler")]
		public unsafe global::Com.Briritro.Opensdk.NativeAdResponseImageSize ImageSize {
			get {
				if (id_getImageSize == IntPtr.Zero)
					id_getImageSize = JNIEnv.GetMethodID (class_ref, "getImageSize", "()Lcom/briritro/opensdk/NativeAdResponse$ImageSize;");
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseImageSize> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getImageSize), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getImageSize;
#pragma warning disable 0169
		static Delegate GetGetImageSizeHandler ()
		{
			if (cb_getImageSize == null)
				cb_getImageSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageSize);
			return cb_getImageSize;
		}

		/// <summary>
		/// Inbound getImageSize. The managed result is returned as a new local reference.
		/// </summary>
		static IntPtr n_GetImageSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImageSize);
		}
#pragma warning restore 0169

		IntPtr id_getImageSize;

		/// <summary>
		/// Read-only String getter. Its ID is cached in id_getImageUrl.
		/// </summary>
		[Register ("getImageUrl", "()Ljava/lang/String;", "GetGetImageUrlHandler")]
		public unsafe string ImageUrl {
			get {
				if (id_getImageUrl == IntPtr.Zero)
					id_getImageUrl = JNIEnv.GetMethodID (class_ref, "getImageUrl", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getImageUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getImageUrl;
#pragma warning disable 0169
		static Delegate GetGetImageUrlHandler ()
		{
			if (cb_getImageUrl == null)
				cb_getImageUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageUrl);
			return cb_getImageUrl;
		}

		static IntPtr n_GetImageUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ImageUrl);
		}
#pragma warning restore 0169

		IntPtr id_getImageUrl;

		/// <summary>
		/// The Java method returns a HashMap. It is exposed here as IDictionary with string keys
		/// and Java object values.
		/// </summary>
		[Register ("getNativeElements", "()Ljava/util/HashMap;", "GetGetNativeElementsHandler")]
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> NativeElements {
			get {
				if (id_getNativeElements == IntPtr.Zero)
					id_getNativeElements = JNIEnv.GetMethodID (class_ref, "getNativeElements", "()Ljava/util/HashMap;");
				// JavaDictionary.FromJniHandle wraps the returned map and takes ownership of its
				// local reference through TransferLocalRef.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getNativeElements), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNativeElements;
#pragma warning disable 0169
		static Delegate GetGetNativeElementsHandler ()
		{
			if (cb_getNativeElements == null)
				cb_getNativeElements = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNativeElements);
			return cb_getNativeElements;
		}

		static IntPtr n_GetNativeElements (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Inbound getNativeElements. The managed dictionary is converted into a Java map local
			// reference, which becomes the return value.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.NativeElements);
		}
#pragma warning restore 0169

		IntPtr id_getNativeElements;

		/// <summary>
		/// Getter returning a wrapper for the nested Network Java type. The lazy ID lookup and
		/// ownership transfer work as in AdStarRating.
		/// </summary>
		[Register ("getNetworkIdentifier", "()Lcom/briritro/opensdk/NativeAdResponse$Network;", "GetGetNetworkIdentifierHandler")]
		public unsafe global::Com.Briritro.Opensdk.NativeAdResponseNetwork NetworkIdentifier {
			get {
				if (id_getNetworkIdentifier == IntPtr.Zero)
					id_getNetworkIdentifier = JNIEnv.GetMethodID (class_ref, "getNetworkIdentifier", "()Lcom/briritro/opensdk/NativeAdResponse$Network;");
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseNetwork> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getNetworkIdentifier), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNetworkIdentifier;
#pragma warning disable 0169
		static Delegate GetGetNetworkIdentifierHandler ()
		{
			if (cb_getNetworkIdentifier == null)
				cb_getNetworkIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNetworkIdentifier);
			return cb_getNetworkIdentifier;
		}

		/// <summary>
		/// Inbound getNetworkIdentifier. The managed result is returned to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetNetworkIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NetworkIdentifier);
		}
#pragma warning restore 0169

		IntPtr id_getNetworkIdentifier;

		/// <summary>
		/// Read-only String getter following the common lazy-ID pattern.
		/// </summary>
		[Register ("getSocialContext", "()Ljava/lang/String;", "GetGetSocialContextHandler")]
		public unsafe string SocialContext {
			get {
				if (id_getSocialContext == IntPtr.Zero)
					id_getSocialContext = JNIEnv.GetMethodID (class_ref, "getSocialContext", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSocialContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSocialContext;
#pragma warning disable 0169
		static Delegate GetGetSocialContextHandler ()
		{
			if (cb_getSocialContext == null)
				cb_getSocialContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSocialContext);
			return cb_getSocialContext;
		}

		static IntPtr n_GetSocialContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SocialContext);
		}
#pragma warning restore 0169

		IntPtr id_getSocialContext;

		/// <summary>
		/// Read-only String getter. The ID is cached in id_getSponsoredBy on the first read.
		/// </summary>
		[Register ("getSponsoredBy", "()Ljava/lang/String;", "GetGetSponsoredByHandler")]
		public unsafe string SponsoredBy {
			get {
				if (id_getSponsoredBy == IntPtr.Zero)
					id_getSponsoredBy = JNIEnv.GetMethodID (class_ref, "getSponsoredBy", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSponsoredBy), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSponsoredBy;
#pragma warning disable 0169
		static Delegate GetGetSponsoredByHandler ()
		{
			if (cb_getSponsoredBy == null)
				cb_getSponsoredBy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSponsoredBy);
			return cb_getSponsoredBy;
		}

		static IntPtr n_GetSponsoredBy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SponsoredBy);
		}
#pragma warning restore 0169

		IntPtr id_getSponsoredBy;

		/// <summary>
		/// Read-only String getter. The ID is cached in id_getTitle on the first read.
		/// </summary>
		[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
		public unsafe string Title {
			get {
				if (id_getTitle == IntPtr.Zero)
					id_getTitle = JNIEnv.GetMethodID (class_ref, "getTitle", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTitle), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTitle;
#pragma warning disable 0169
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitle);
			return cb_getTitle;
		}

		/// <summary>
		/// Inbound getTitle. The managed string is returned as a new Java String local reference.
		/// </summary>
		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Title);
		}
#pragma warning restore 0169

		IntPtr id_getTitle;

		/// <summary>
		/// Calls the Java destroy method only. It does not dispose this managed wrapper or release
		/// class_ref; Dispose does that separately.
		/// </summary>
		[Register ("destroy", "()V", "GetDestroyHandler")]
		public unsafe void Destroy ()
		{
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			// A no-argument void call, so no argument array is allocated and there is no result to
			// convert.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_destroy);
		}

		static Delegate cb_destroy;
#pragma warning disable 0169
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Inbound destroy. It resolves the borrowed peer and forwards the call to the managed
		/// implementation.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}
#pragma warning restore 0169

		IntPtr id_destroy;

		/// <summary>
		/// Both arguments may be null and are then passed as zero handles. Non-null arguments are
		/// passed by their existing handles, so no references are created or freed. The Java
		/// boolean result is returned unchanged.
		/// </summary>
		[Register ("registerView", "(Landroid/view/View;Lcom/briritro/opensdk/NativeAdEventListener;)Z", "GetRegisterView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_Handler")]
		public unsafe bool RegisterView (global::Android.Views.View p0, global::Com.Briritro.Opensdk.INativeAdEventListener p1)
		{
			if (id_registerView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_ == IntPtr.Zero)
				id_registerView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_ = JNIEnv.GetMethodID (class_ref, "registerView", "(Landroid/view/View;Lcom/briritro/opensdk/NativeAdEventListener;)Z");
			// Two-slot argument array, in the same order as the View and listener parameters in
			// the JNI signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_registerView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_, __args);
			return __ret;
		}

		static Delegate cb_registerView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_;
#pragma warning disable 0169
		static Delegate GetRegisterView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_Handler ()
		{
			if (cb_registerView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_ == null)
				cb_registerView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_RegisterView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_);
			return cb_registerView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_;
		}

		/// <summary>
		/// Inbound registerView. The object, the View and the listener are all borrowed from the
		/// Java caller and wrapped with DoNotTransfer before the managed call.
		/// </summary>
		static bool n_RegisterView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.INativeAdEventListener p1 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdEventListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterView (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_registerView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_;

		/// <summary>
		/// Like RegisterView, but with an extra list argument, which needs its own JNI reference
		/// created and released around the call.
		/// </summary>
		[Register ("registerViewList", "(Landroid/view/View;Ljava/util/List;Lcom/briritro/opensdk/NativeAdEventListener;)Z", "GetRegisterViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_Handler")]
		public unsafe bool RegisterViewList (global::Android.Views.View p0, global::System.Collections.Generic.IList<global::Android.Views.View> p1, global::Com.Briritro.Opensdk.INativeAdEventListener p2)
		{
			if (id_registerViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_ == IntPtr.Zero)
				id_registerViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_ = JNIEnv.GetMethodID (class_ref, "registerViewList", "(Landroid/view/View;Ljava/util/List;Lcom/briritro/opensdk/NativeAdEventListener;)Z");
			// The managed list is converted into a Java List local reference. Unlike p0 and p2,
			// this reference is created here, so this method must free it.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Android.Views.View>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_registerViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_, __args);
			// Freed only after CallBooleanMethod returns, so the Java list stays valid for the
			// whole call. The result is captured first so it can be returned after the cleanup.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static Delegate cb_registerViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_;
#pragma warning disable 0169
		static Delegate GetRegisterViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_Handler ()
		{
			if (cb_registerViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_ == null)
				cb_registerViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_RegisterViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_);
			return cb_registerViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_;
		}

		/// <summary>
		/// Inbound registerViewList. Each of the four handles is borrowed from the Java caller and
		/// none is deleted here.
		/// </summary>
		static bool n_RegisterViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's Java List as an IList of View without taking ownership of its
			// reference.
			global::System.Collections.Generic.IList<global::Android.Views.View> p1 = global::Android.Runtime.JavaList<global::Android.Views.View>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.INativeAdEventListener p2 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdEventListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterViewList (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_registerViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_;

		/// <summary>
		/// No-argument void Java call. The method ID is cached in id_unregisterViews after the
		/// first call.
		/// </summary>
		[Register ("unregisterViews", "()V", "GetUnregisterViewsHandler")]
		public unsafe void UnregisterViews ()
		{
			if (id_unregisterViews == IntPtr.Zero)
				id_unregisterViews = JNIEnv.GetMethodID (class_ref, "unregisterViews", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unregisterViews);
		}

		static Delegate cb_unregisterViews;
#pragma warning disable 0169
		static Delegate GetUnregisterViewsHandler ()
		{
			if (cb_unregisterViews == null)
				cb_unregisterViews = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UnregisterViews);
			return cb_unregisterViews;
		}

		/// <summary>
		/// Inbound unregisterViews. It resolves the borrowed peer and forwards the call to the
		/// managed implementation.
		/// </summary>
		static void n_UnregisterViews (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.INativeAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterViews ();
		}
#pragma warning restore 0169

		IntPtr id_unregisterViews;

		/// <summary>
		/// Gives the base Java.Lang.Object the shared metadata for the interface type rather than
		/// its own.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Supplies the concrete runtime class held in class_ref to the base type, paired with
		/// ThresholdType below. After Dispose this returns IntPtr.Zero.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type recorded in _members, which is this invoker type.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
