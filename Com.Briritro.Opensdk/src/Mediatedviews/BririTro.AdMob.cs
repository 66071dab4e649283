/*
 * Exposes a Java interstitial ad class of the opensdk mediated views to C#, implementing
 * IMediatedInterstitialAdView. Managed calls go through the shared _members table, which invokes
 * the Java methods by name and JNI signature. For the opposite direction, each Java method has a
 * static handler getter and an n_ method. When a managed subclass overrides a member, Java calls
 * reach the override through these. RequestAd is the only member that marshals arguments; the rest
 * take none and return void, apart from IsReady.
 */
using System;
using Android.Runtime;
using Com.Briritro.Opensdk;
using Java.Interop;

namespace Com.Briritro.Opensdk.Mediatedviews
{
    [Register("com/briritro/opensdk/mediatedviews/AdMobInterstitial", DoNotGenerateAcw = true)]
    public class AdMobInterstitial : Java.Lang.Object, IMediatedInterstitialAdView
    {
        /// <summary>
        /// Cached JNI callback delegates, one per overridable Java method. Each is built on the
        /// first call to its Get…Handler method and then reused.
        /// </summary>
        static Delegate cb_isReady;
        static Delegate cb_destroy;
        static Delegate cb_onDestroy;
        static Delegate cb_onPause;
        static Delegate cb_onResume;
        static Delegate cb_requestAd;
        static Delegate cb_show;

        /// <summary>
        /// Single lookup table binding this managed type to the Java class name. All instance calls
        /// and the class handle below resolve their method IDs through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/briritro/opensdk/mediatedviews/AdMobInterstitial", typeof(AdMobInterstitial));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the peer type held by _members.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which type declares
        /// these bindings, so it can tell this class apart from a managed subclass.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java object that already exists. The runtime uses it when an instance crosses
        /// from Java, and transfer decides whether the handle's reference is taken over.
        /// </summary>
        protected AdMobInterstitial(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        { }

        [Register(".ctor", "()V", "")]
        public AdMobInterstitial() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when a managed subclass is being built for a Java-side
            // instance. Creating a second Java object would orphan the first, so the constructor
            // stops here.
            if (Handle != IntPtr.Zero)
                return;

            // The three steps must stay in this order. StartCreateInstance allocates the Java
            // object, and SetHandle takes ownership of the returned local reference. Only then
            // does FinishCreateInstance run the Java no-argument constructor on a peer that
            // already has a handle.
            var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        static Delegate GetIsReadyHandler()
        {
            if (cb_isReady == null)
                cb_isReady = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsReady));
            return cb_isReady;
        }

        /// <summary>
        /// Entry point Java calls when isReady is overridden in C#. It looks up the existing
        /// managed peer for the Java object without taking ownership and returns the override's
        /// result.
        /// </summary>
        static bool n_IsReady(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<AdMobInterstitial>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsReady;
        }

        public virtual bool IsReady
        {
            [Register("isReady", "()Z", "GetIsReadyHandler")]
            get
            {
                // The Java return value is converted to bool through the JNI signature "()Z".
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isReady.()Z", this, null);
            }
        }

        static Delegate GetDestroyHandler()
        {
            if (cb_destroy == null)
                cb_destroy = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Destroy));
            return cb_destroy;
        }

        /// <summary>
        /// Forwards Java's destroy() to the managed Destroy, which may be overridden. The n_
        /// methods for onDestroy, onPause, onResume and show below follow the same pattern.
        /// </summary>
        static void n_Destroy(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<AdMobInterstitial>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Destroy();
        }

        [Register("destroy", "()V", "GetDestroyHandler")]
        public virtual void Destroy()
        {
            // The key string is the method name and its JNI descriptor, joined by a dot. The
            // descriptor must match the Java declaration exactly, or the method lookup fails.
            _members.InstanceMethods.InvokeVirtualVoidMethod("destroy.()V", this, null);
        }

        static Delegate GetOnDestroyHandler()
        {
            if (cb_onDestroy == null)
                cb_onDestroy = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnDestroy));
            return cb_onDestroy;
        }

        static void n_OnDestroy(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<AdMobInterstitial>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnDestroy();
        }

        [Register("onDestroy", "()V", "GetOnDestroyHandler")]
        public virtual void OnDestroy()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onDestroy.()V", this, null);
        }

        static Delegate GetOnPauseHandler()
        {
            if (cb_onPause == null)
                cb_onPause = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnPause));
            return cb_onPause;
        }

        static void n_OnPause(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<AdMobInterstitial>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnPause();
        }

        [Register("onPause", "()V", "GetOnPauseHandler")]
        public virtual void OnPause()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onPause.()V", this, null);
        }

        static Delegate GetOnResumeHandler()
        {
            if (cb_onResume == null)
                cb_onResume = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnResume));
            return cb_onResume;
        }

        static void n_OnResume(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<AdMobInterstitial>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnResume();
        }

        [Register("onResume", "()V", "GetOnResumeHandler")]
        public virtual void OnResume()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onResume.()V", this, null);
        }

        /// <summary>
        /// The long name matches the connector text in RequestAd's Register attribute. This lets
        /// the runtime find the handler by its exact name.
        /// </summary>
        static Delegate GetRequestAd_Lcom_briritro_opensdk_MediatedInterstitialAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_TargetingParameters_Handler()
        {
            if (cb_requestAd == null)
                cb_requestAd = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_RequestAd));
            return cb_requestAd;
        }

        /// <summary>
        /// Turns every raw JNI argument back into a managed value before calling RequestAd. Both
        /// strings are copied into .NET strings, and the objects map to their managed peers. None
        /// of these references are owned or released here.
        /// </summary>
        static void n_RequestAd(IntPtr jnienv, IntPtr native__this, IntPtr native_mIC, IntPtr native_activity, IntPtr native_parameter, IntPtr native_uid, IntPtr native_tp)
        {
            var __this = GetObject<AdMobInterstitial>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var mIC = GetObject<MediatedInterstitialAdViewController>(native_mIC, JniHandleOwnership.DoNotTransfer);
            var activity = GetObject<Android.App.Activity>(native_activity, JniHandleOwnership.DoNotTransfer);
            var parameter = JNIEnv.GetString(native_parameter, JniHandleOwnership.DoNotTransfer);
            var uid = JNIEnv.GetString(native_uid, JniHandleOwnership.DoNotTransfer);
            var tp = GetObject<TargetingParameters>(native_tp, JniHandleOwnership.DoNotTransfer);
            __this.RequestAd(mIC, activity, parameter, uid, tp);
        }

        [Register("requestAd", "(Lcom/briritro/opensdk/MediatedInterstitialAdViewController;Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Lcom/briritro/opensdk/TargetingParameters;)V", "GetRequestAd_Lcom_briritro_opensdk_MediatedInterstitialAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_TargetingParameters_Handler")]
        public virtual unsafe void RequestAd(MediatedInterstitialAdViewController mIC, Android.App.Activity activity, string parameter, string uid, TargetingParameters tp)
        {
            // The Java strings are local references that must be freed, so they are created before
            // the try and deleted in finally. That happens even if the Java call throws.
            IntPtr native_parameter = JNIEnv.NewString(parameter);
            IntPtr native_uid = JNIEnv.NewString(uid);
            try
            {
                // Five argument slots on the stack, in the same order as the parameters in the JNI
                // descriptor. A null managed object is passed as IntPtr.Zero, which Java receives
                // as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(mIC == null ? IntPtr.Zero : mIC.Handle);
                __args[1] = new JniArgumentValue(activity == null ? IntPtr.Zero : activity.Handle);
                __args[2] = new JniArgumentValue(native_parameter);
                __args[3] = new JniArgumentValue(native_uid);
                __args[4] = new JniArgumentValue(tp == null ? IntPtr.Zero : tp.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("requestAd.(Lcom/briritro/opensdk/MediatedInterstitialAdViewController;Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Lcom/briritro/opensdk/TargetingParameters;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_parameter);
                JNIEnv.DeleteLocalRef(native_uid);
                // These calls keep the managed wrappers reachable until the Java call has
                // returned. Otherwise the collector could finalize a wrapper, and release its
                // handle, while Java is still using it.
                GC.KeepAlive(mIC);
                GC.KeepAlive(activity);
                GC.KeepAlive(tp);
            }
        }

        static Delegate GetShowHandler()
        {
            if (cb_show == null)
                cb_show = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Show));
            return cb_show;
        }

        /// <summary>
        /// Runs the managed Show, or a subclass override of it, when Java calls show() on the
        /// object.
        /// </summary>
        static void n_Show(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<AdMobInterstitial>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Show();
        }

        [Register("show", "()V", "GetShowHandler")]
        public virtual void Show()
        {
            // Like the other void calls, it passes null arguments because the descriptor "()V"
            // takes no parameters.
            _members.InstanceMethods.InvokeVirtualVoidMethod("show.()V", this, null);
        }
    }
}
