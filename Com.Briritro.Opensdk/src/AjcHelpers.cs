using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdListener']"
    [Register ("com/briritro/opensdk/AdListener", "", "Com.Briritro.Opensdk.IAdListenerInvoker")]
    public interface IAdListener : IJavaObject, IDisposable, IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdListener']/method[@name='onAdClicked' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AdView']]"
        [Register ("onAdClicked", "(Lcom/briritro/opensdk/AdView;)V", "GetOnAdClickedOpenBrowserHandler_Lcom_briritro_opensdk_AdView_Handler:Com.Briritro.Opensdk.IAdListenerInvoker, Torraria.BririTro.Droid")]
        void OnAdClickedOpenBrowserHandler (AdView p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdListener']/method[@name='onAdClicked' and count(parameter)=2 and parameter[1][@type='com.briritro.opensdk.AdView'] and parameter[2][@type='java.lang.String']]"
        [Register ("onAdClicked", "(Lcom/briritro/opensdk/AdView;Ljava/lang/String;)V", "GetOnAdClicked_Lcom_briritro_opensdk_AdView_Ljava_lang_String_Handler:Com.Briritro.Opensdk.IAdListenerInvoker, Torraria.BririTro.Droid")]
        void OnAdClicked (AdView p0, string p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdListener']/method[@name='onAdCollapsed' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AdView']]"
        [Register ("onAdCollapsed", "(Lcom/briritro/opensdk/AdView;)V", "GetOnAdCollapsed_Lcom_briritro_opensdk_AdView_Handler:Com.Briritro.Opensdk.IAdListenerInvoker, Torraria.BririTro.Droid")]
        void OnAdCollapsed (AdView p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdListener']/method[@name='onAdExpanded' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AdView']]"
        [Register ("onAdExpanded", "(Lcom/briritro/opensdk/AdView;)V", "GetOnAdExpanded_Lcom_briritro_opensdk_AdView_Handler:Com.Briritro.Opensdk.IAdListenerInvoker, Torraria.BririTro.Droid")]
        void OnAdExpanded (AdView p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdListener']/method[@name='onAdLoaded' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AdView']]"
        [Register ("onAdLoaded", "(Lcom/briritro/opensdk/AdView;)V", "GetAdLoadedAdView_Lcom_briritro_opensdk_AdView_Handler:Com.Briritro.Opensdk.IAdListenerInvoker, Torraria.BririTro.Droid")]
        void AdLoadedAdView (AdView p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdListener']/method[@name='onAdLoaded' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.NativeAdResponse']]"
        [Register ("onAdLoaded", "(Lcom/briritro/opensdk/NativeAdResponse;)V", "GetAdLoadedAdNativeAdResponse_Lcom_briritro_opensdk_NativeAdResponse_Handler:Com.Briritro.Opensdk.IAdListenerInvoker, Torraria.BririTro.Droid")]
        void AdLoadedAdNativeAdResponse (INativeAdResponse p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdListener']/method[@name='onAdRequestFailed' and count(parameter)=2 and parameter[1][@type='com.briritro.opensdk.AdView'] and parameter[2][@type='com.briritro.opensdk.ResultCode']]"
        [Register ("onAdRequestFailed", "(Lcom/briritro/opensdk/AdView;Lcom/briritro/opensdk/ResultCode;)V", "GetOnAdRequestFailed_Lcom_briritro_opensdk_AdView_Lcom_briritro_opensdk_ResultCode_Handler:Com.Briritro.Opensdk.IAdListenerInvoker, Torraria.BririTro.Droid")]
        void OnAdRequestFailed (AdView p0, ResultCode p1);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdResponse']"
    [Register ("com/briritro/opensdk/AdResponse", "", "Com.Briritro.Opensdk.IAdResponseInvoker")]
    public interface IAdResponse : IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdResponse']/method[@name='destroy' and count(parameter)=0]"
        [Register ("destroy", "()V", "GetDestroyHandler:Com.Briritro.Opensdk.IAdResponseInvoker, Torraria.BririTro.Droid")]
        void Destroy ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdResponse']/method[@name='getDisplayable' and count(parameter)=0]"
        IDisplayable Displayable {
            // The getter returns the Java Displayable interface, so the C# type is the
            // IDisplayable interface. The descriptor keeps the Java name without the 'I' prefix.
            [Register ("getDisplayable", "()Lcom/briritro/opensdk/Displayable;", "GetGetDisplayableHandler:Com.Briritro.Opensdk.IAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdResponse']/method[@name='getMediaType' and count(parameter)=0]"
        MediaType MediaType {
            // MediaType is a Java class reference (L...;), so the return is an object wrapper and
            // not a primitive.
            [Register ("getMediaType", "()Lcom/briritro/opensdk/MediaType;", "GetGetMediaTypeHandler:Com.Briritro.Opensdk.IAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdResponse']/method[@name='getNativeAdResponse' and count(parameter)=0]"
        INativeAdResponse NativeAdResponse {
            // The Java type NativeAdResponse maps to the C# interface INativeAdResponse. The
            // descriptor must keep the unprefixed Java name.
            [Register ("getNativeAdResponse", "()Lcom/briritro/opensdk/NativeAdResponse;", "GetGetNativeAdResponseHandler:Com.Briritro.Opensdk.IAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdResponse']/method[@name='getResponseData' and count(parameter)=0]"
        Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse ResponseData {
            // BaseAdResponse lives in the ut.adresponse subpackage. The descriptor path
            // ut/adresponse must match that package even though the C# namespace is
            // Com.Briritro.Opensdk.UT.Adresponse.
            [Register ("getResponseData", "()Lcom/briritro/opensdk/ut/adresponse/BaseAdResponse;", "GetGetResponseDataHandler:Com.Briritro.Opensdk.IAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdResponse']/method[@name='isMediated' and count(parameter)=0]"
        bool IsMediated {
            // Descriptor ()Z is the JNI form of a Java boolean return, which maps to C# bool.
            // Changing the property type without changing 'Z' breaks the binding.
            [Register ("isMediated", "()Z", "GetIsMediatedHandler:Com.Briritro.Opensdk.IAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AppEventListener']"
    [Register ("com/briritro/opensdk/AppEventListener", "", "Com.Briritro.Opensdk.IAppEventListenerInvoker")]
    public interface IAppEventListener : IJavaObject, IDisposable, IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AppEventListener']/method[@name='onAppEvent' and count(parameter)=3 and parameter[1][@type='com.briritro.opensdk.AdView'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [Register ("onAppEvent", "(Lcom/briritro/opensdk/AdView;Ljava/lang/String;Ljava/lang/String;)V", "GetOnAppEvent_Lcom_briritro_opensdk_AdView_Ljava_lang_String_Ljava_lang_String_Handler:Com.Briritro.Opensdk.IAppEventListenerInvoker, Torraria.BririTro.Droid")]
        void OnAppEvent (AdView p0, string p1, string p2);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='Displayable']"
    [Register ("com/briritro/opensdk/Displayable", "", "Com.Briritro.Opensdk.IDisplayableInvoker")]
    public interface IDisplayable : IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='Displayable']/method[@name='destroy' and count(parameter)=0]"
        [Register ("destroy", "()V", "GetDestroyHandler:Com.Briritro.Opensdk.IDisplayableInvoker, Torraria.BririTro.Droid")]
        void Destroy ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='Displayable']/method[@name='failed' and count(parameter)=0]"
        [Register ("failed", "()Z", "GetFailedHandler:Com.Briritro.Opensdk.IDisplayableInvoker, Torraria.BririTro.Droid")]
        bool Failed ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='Displayable']/method[@name='getCreativeHeight' and count(parameter)=0]"
        int CreativeHeight {
            [Register ("getCreativeHeight", "()I", "GetGetCreativeHeightHandler:Com.Briritro.Opensdk.IDisplayableInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='Displayable']/method[@name='getCreativeWidth' and count(parameter)=0]"
        int CreativeWidth {
            // Same int mapping as CreativeHeight. The connector string must name a handler method
            // that exists on IDisplayableInvoker.
            [Register ("getCreativeWidth", "()I", "GetGetCreativeWidthHandler:Com.Briritro.Opensdk.IDisplayableInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='Displayable']/method[@name='getView' and count(parameter)=0]"
        Android.Views.View View {
            // The return is android.view.View, surfaced as Android.Views.View. The descriptor uses
            // slash-separated package names, with 'L' before the type and ';' after it.
            [Register ("getView", "()Landroid/view/View;", "GetGetViewHandler:Com.Briritro.Opensdk.IDisplayableInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='Displayable']/method[@name='onAdImpression' and count(parameter)=0]"
        [Register ("onAdImpression", "()V", "GetOnAdImpressionHandler:Com.Briritro.Opensdk.IDisplayableInvoker, Torraria.BririTro.Droid")]
        void OnAdImpression ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='Displayable']/method[@name='onDestroy' and count(parameter)=0]"
        [Register ("onDestroy", "()V", "GetOnDestroyHandler:Com.Briritro.Opensdk.IDisplayableInvoker, Torraria.BririTro.Droid")]
        void OnDestroy ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='Displayable']/method[@name='onPause' and count(parameter)=0]"
        [Register ("onPause", "()V", "GetOnPauseHandler:Com.Briritro.Opensdk.IDisplayableInvoker, Torraria.BririTro.Droid")]
        void OnPause ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='Displayable']/method[@name='onResume' and count(parameter)=0]"
        [Register ("onResume", "()V", "GetOnResumeHandler:Com.Briritro.Opensdk.IDisplayableInvoker, Torraria.BririTro.Droid")]
        void OnResume ();
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedAdView']"
    [Register ("com/briritro/opensdk/MediatedAdView", "", "Com.Briritro.Opensdk.IMediatedAdViewInvoker")]
    public interface IMediatedAdView : IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedAdView']/method[@name='destroy' and count(parameter)=0]"
        [Register ("destroy", "()V", "GetDestroyHandler:Com.Briritro.Opensdk.IMediatedAdViewInvoker, Torraria.BririTro.Droid")]
        void Destroy ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedAdView']/method[@name='onDestroy' and count(parameter)=0]"
        [Register ("onDestroy", "()V", "GetOnDestroyHandler:Com.Briritro.Opensdk.IMediatedAdViewInvoker, Torraria.BririTro.Droid")]
        void OnDestroy ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedAdView']/method[@name='onPause' and count(parameter)=0]"
        [Register ("onPause", "()V", "GetOnPauseHandler:Com.Briritro.Opensdk.IMediatedAdViewInvoker, Torraria.BririTro.Droid")]
        void OnPause ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedAdView']/method[@name='onResume' and count(parameter)=0]"
        [Register ("onResume", "()V", "GetOnResumeHandler:Com.Briritro.Opensdk.IMediatedAdViewInvoker, Torraria.BririTro.Droid")]
        void OnResume ();
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedBannerAdView']"
    [Register ("com/briritro/opensdk/MediatedBannerAdView", "", "Com.Briritro.Opensdk.IMediatedBannerAdViewInvoker")]
    public interface IMediatedBannerAdView : IMediatedAdView, IJavaObject, IDisposable, IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedBannerAdView']/method[@name='requestAd' and count(parameter)=7 and parameter[1][@type='com.briritro.opensdk.MediatedBannerAdViewController'] and parameter[2][@type='android.app.Activity'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='com.briritro.opensdk.TargetingParameters']]"
        [Register ("requestAd", "(Lcom/briritro/opensdk/MediatedBannerAdViewController;Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;IILcom/briritro/opensdk/TargetingParameters;)Landroid/view/View;", "GetRequestAd_Lcom_briritro_opensdk_MediatedBannerAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_IILcom_briritro_opensdk_TargetingParameters_Handler:Com.Briritro.Opensdk.IMediatedBannerAdViewInvoker, Torraria.BririTro.Droid")]
        Android.Views.View RequestAd (MediatedBannerAdViewController p0, Android.App.Activity p1, string p2, string p3, int p4, int p5, TargetingParameters p6);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedInterstitialAdView']"
    [Register ("com/briritro/opensdk/MediatedInterstitialAdView", "", "Com.Briritro.Opensdk.IMediatedInterstitialAdViewInvoker")]
    public interface IMediatedInterstitialAdView : IMediatedAdView, IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedInterstitialAdView']/method[@name='isReady' and count(parameter)=0]"
        bool IsReady {
            [Register ("isReady", "()Z", "GetIsReadyHandler:Com.Briritro.Opensdk.IMediatedInterstitialAdViewInvoker, Torraria.BririTro.Droid")] get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedInterstitialAdView']/method[@name='requestAd' and count(parameter)=5 and parameter[1][@type='com.briritro.opensdk.MediatedInterstitialAdViewController'] and parameter[2][@type='android.app.Activity'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.briritro.opensdk.TargetingParameters']]"
        [Register ("requestAd", "(Lcom/briritro/opensdk/MediatedInterstitialAdViewController;Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Lcom/briritro/opensdk/TargetingParameters;)V", "GetRequestAd_Lcom_briritro_opensdk_MediatedInterstitialAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_TargetingParameters_Handler:Com.Briritro.Opensdk.IMediatedInterstitialAdViewInvoker, Torraria.BririTro.Droid")]
        void RequestAd (MediatedInterstitialAdViewController p0, Android.App.Activity p1, string p2, string p3, TargetingParameters p4);


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedInterstitialAdView']/method[@name='show' and count(parameter)=0]"
        [Register ("show", "()V", "GetShowHandler:Com.Briritro.Opensdk.IMediatedInterstitialAdViewInvoker, Torraria.BririTro.Droid")]
        void Show ();
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedNativeAd']"
    [Register ("com/briritro/opensdk/MediatedNativeAd", "", "Com.Briritro.Opensdk.IMediatedNativeAdInvoker")]
    public interface IMediatedNativeAd : IJavaObject, IDisposable, IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedNativeAd']/method[@name='requestNativeAd' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.briritro.opensdk.MediatedNativeAdController'] and parameter[5][@type='com.briritro.opensdk.TargetingParameters']]"
        [Register ("requestNativeAd", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/briritro/opensdk/MediatedNativeAdController;Lcom/briritro/opensdk/TargetingParameters;)V", "GetRequestNativeAd_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_MediatedNativeAdController_Lcom_briritro_opensdk_TargetingParameters_Handler:Com.Briritro.Opensdk.IMediatedNativeAdInvoker, Torraria.BririTro.Droid")]
        void RequestNativeAd (Android.Content.Context p0, string p1, string p2, MediatedNativeAdController p3, TargetingParameters p4);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdEventListener']"
    [Register ("com/briritro/opensdk/NativeAdEventListener", "", "Com.Briritro.Opensdk.INativeAdEventListenerInvoker")]
    public interface INativeAdEventListener : IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdEventListener']/method[@name='onAdWasClicked' and count(parameter)=0]"
        [Register ("onAdWasClicked", "()V", "GetOnAdWasClickedHandler:Com.Briritro.Opensdk.INativeAdEventListenerInvoker, Torraria.BririTro.Droid")]
        void OnAdWasClicked ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdEventListener']/method[@name='onAdWasClicked' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("onAdWasClicked", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnAdWasClickedUrlsHandler_Ljava_lang_String_Ljava_lang_String_Handler:Com.Briritro.Opensdk.INativeAdEventListenerInvoker, Torraria.BririTro.Droid")]
        void OnAdWasClickedUrlsHandler (string p0, string p1);


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdEventListener']/method[@name='onAdWillLeaveApplication' and count(parameter)=0]"
        [Register ("onAdWillLeaveApplication", "()V", "GetOnAdWillLeaveApplicationHandler:Com.Briritro.Opensdk.INativeAdEventListenerInvoker, Torraria.BririTro.Droid")]
        void OnAdWillLeaveApplication ();
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdRequestListener']"
    [Register ("com/briritro/opensdk/NativeAdRequestListener", "", "Com.Briritro.Opensdk.INativeAdRequestListenerInvoker")]
    public interface INativeAdRequestListener : IJavaObject, IDisposable, IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdRequestListener']/method[@name='onAdFailed' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ResultCode']]"
        [Register ("onAdFailed", "(Lcom/briritro/opensdk/ResultCode;)V", "GetOnAdFailed_Lcom_briritro_opensdk_ResultCode_Handler:Com.Briritro.Opensdk.INativeAdRequestListenerInvoker, Torraria.BririTro.Droid")]
        void OnAdFailed (ResultCode p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdRequestListener']/method[@name='onAdLoaded' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.NativeAdResponse']]"
        [Register ("onAdLoaded", "(Lcom/briritro/opensdk/NativeAdResponse;)V", "GetOnAdLoaded_Lcom_briritro_opensdk_NativeAdResponse_Handler:Com.Briritro.Opensdk.INativeAdRequestListenerInvoker, Torraria.BririTro.Droid")]
        void OnAdLoaded (INativeAdResponse p0);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']"
    [Register ("com/briritro/opensdk/NativeAdResponse", "", "Com.Briritro.Opensdk.INativeAdResponseInvoker")]
    public interface INativeAdResponse : IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='destroy' and count(parameter)=0]"
        [Register ("destroy", "()V", "GetDestroyHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")]
        void Destroy ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getAdStarRating' and count(parameter)=0]"
        NativeAdResponseRating AdStarRating {
            // The '$' in NativeAdResponse$Rating is the JNI form of a nested Java class. Writing
            // it with a '/' or '.' would name a different, nonexistent class, and the lookup would
            // fail at run time.
            [Register ("getAdStarRating", "()Lcom/briritro/opensdk/NativeAdResponse$Rating;", "GetGetAdStarRatingHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getAdditionalDescription' and count(parameter)=0]"
        string AdditionalDescription {
            // The Java String return (Ljava/lang/String;) is marshaled to a C# string.
            [Register ("getAdditionalDescription", "()Ljava/lang/String;", "GetGetAdditionalDescriptionHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getCallToAction' and count(parameter)=0]"
        string CallToAction {
            // String return, marshaled to a C# string. The handler name in the connector must
            // match the invoker's method exactly.
            [Register ("getCallToAction", "()Ljava/lang/String;", "GetGetCallToActionHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getCreativeId' and count(parameter)=0]"
        string CreativeId {
            // Getter and setter share one C# property, but each accessor carries its own Register
            // entry naming setCreativeId or getCreativeId. Renaming the property leaves both Java
            // bindings unchanged, but removing either attribute unbinds that accessor.
            [Register ("getCreativeId", "()Ljava/lang/String;", "GetGetCreativeIdHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='setCreativeId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setCreativeId", "(Ljava/lang/String;)V", "GetSetCreativeId_Ljava_lang_String_Handler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] set;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getDescription' and count(parameter)=0]"
        string Description {
            // String getter bound to getDescription. The descriptor takes no parameters, so the C#
            // side has no arguments either.
            [Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getFullText' and count(parameter)=0]"
        string FullText {
            // String getter bound to getFullText, with a parameterless descriptor.
            [Register ("getFullText", "()Ljava/lang/String;", "GetGetFullTextHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='hasExpired' and count(parameter)=0]"
        bool HasExpired {
            // hasExpired returns a Java boolean ('Z'). The getter keeps the Has prefix instead of
            // becoming a Get-style name.
            [Register ("hasExpired", "()Z", "GetHasExpiredHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getIcon' and count(parameter)=0]"
        Android.Graphics.Bitmap Icon {
            // The icon can be both read and replaced. The set accessor binds to setIcon with a
            // (Bitmap)V descriptor, so it must accept exactly an android.graphics.Bitmap.
            [Register ("getIcon", "()Landroid/graphics/Bitmap;", "GetGetIconHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='setIcon' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
            [Register ("setIcon", "(Landroid/graphics/Bitmap;)V", "GetSetIcon_Landroid_graphics_Bitmap_Handler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] set;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getIconUrl' and count(parameter)=0]"
        string IconUrl {
            // Only the URL string is returned here. The Bitmap itself comes from Icon.
            [Register ("getIconUrl", "()Ljava/lang/String;", "GetGetIconUrlHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getImage' and count(parameter)=0]"
        Android.Graphics.Bitmap Image {
            // As with Icon, the setter maps to setImage((Bitmap)V). Keep the get and set
            // descriptors consistent with the Java pair.
            [Register ("getImage", "()Landroid/graphics/Bitmap;", "GetGetImageHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='setImage' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
            [Register ("setImage", "(Landroid/graphics/Bitmap;)V", "GetSetImage_Landroid_graphics_Bitmap_Handler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] set;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getImageSize' and count(parameter)=0]"
        NativeAdResponseImageSize ImageSize {
            // ImageSize is also a nested Java class (NativeAdResponse$ImageSize), so the '$' in
            // the descriptor has to stay as it is.
            [Register ("getImageSize", "()Lcom/briritro/opensdk/NativeAdResponse$ImageSize;", "GetGetImageSizeHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getImageUrl' and count(parameter)=0]"
        string ImageUrl {
            // Only the URL string is returned here. The decoded Bitmap comes from Image.
            [Register ("getImageUrl", "()Ljava/lang/String;", "GetGetImageUrlHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getNativeElements' and count(parameter)=0]"
        System.Collections.Generic.IDictionary <string, Java.Lang.Object> NativeElements {
            // The JNI signature must keep the concrete return type java/util/HashMap, because Java
            // looks methods up by exact descriptor. Only the C# side widens it to
            // IDictionary<string, Java.Lang.Object>, so values come back as Java objects and
            // callers must cast each one.
            [Register ("getNativeElements", "()Ljava/util/HashMap;", "GetGetNativeElementsHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getNetworkIdentifier' and count(parameter)=0]"
        NativeAdResponseNetwork NetworkIdentifier {
            // Network is also a nested Java class (NativeAdResponse$Network). The '$' must match
            // the Java binary name exactly.
            [Register ("getNetworkIdentifier", "()Lcom/briritro/opensdk/NativeAdResponse$Network;", "GetGetNetworkIdentifierHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getSocialContext' and count(parameter)=0]"
        string SocialContext {
            // String getter bound to getSocialContext, with no parameters.
            [Register ("getSocialContext", "()Ljava/lang/String;", "GetGetSocialContextHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getSponsoredBy' and count(parameter)=0]"
        string SponsoredBy {
            // String getter bound to getSponsoredBy, with no parameters.
            [Register ("getSponsoredBy", "()Ljava/lang/String;", "GetGetSponsoredByHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='getTitle' and count(parameter)=0]"
        string Title {
            // String getter bound to getTitle, with no parameters.
            [Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='registerView' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.briritro.opensdk.NativeAdEventListener']]"
        [Register ("registerView", "(Landroid/view/View;Lcom/briritro/opensdk/NativeAdEventListener;)Z", "GetRegisterView_Landroid_view_View_Lcom_briritro_opensdk_NativeAdEventListener_Handler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")]
        bool RegisterView (Android.Views.View p0, INativeAdEventListener p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='registerViewList' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='java.util.List'] and parameter[3][@type='com.briritro.opensdk.NativeAdEventListener']]"
        [Register ("registerViewList", "(Landroid/view/View;Ljava/util/List;Lcom/briritro/opensdk/NativeAdEventListener;)Z", "GetRegisterViewList_Landroid_view_View_Ljava_util_List_Lcom_briritro_opensdk_NativeAdEventListener_Handler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")]
        bool RegisterViewList (Android.Views.View p0, System.Collections.Generic.IList <Android.Views.View> p1, INativeAdEventListener p2);


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdResponse']/method[@name='unregisterViews' and count(parameter)=0]"
        [Register ("unregisterViews", "()V", "GetUnregisterViewsHandler:Com.Briritro.Opensdk.INativeAdResponseInvoker, Torraria.BririTro.Droid")]
        void UnregisterViews ();
    }
}

// ITransition stands twice; the copy beside its invoker, Fade and MoveIn (Transitionanimation/AndroidManifest.cs) is built, this one is left out.
#if ITRANSITION_SECOND_COPY
namespace Com.Briritro.Opensdk.Transitionanimation
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/interface[@name='Transition']"
    [Register ("com/briritro/opensdk/transitionanimation/Transition", "", "Com.Briritro.Opensdk.Transitionanimation.ITransitionInvoker")]
    public interface ITransition : IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/interface[@name='Transition']/method[@name='getInAnimation' and count(parameter)=0]"
        Android.Views.Animations.Animation InAnimation {
            // Returns an android.view.animation.Animation, surfaced as
            // Android.Views.Animations.Animation. The Java package is animation (singular), while
            // the C# namespace is Animations.
            [Register ("getInAnimation", "()Landroid/view/animation/Animation;", "GetGetInAnimationHandler:Com.Briritro.Opensdk.Transitionanimation.ITransitionInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/interface[@name='Transition']/method[@name='getOutAnimation' and count(parameter)=0]"
        Android.Views.Animations.Animation OutAnimation {
            // Same Animation mapping as InAnimation. The connector points at ITransitionInvoker in
            // the Transitionanimation namespace.
            [Register ("getOutAnimation", "()Landroid/view/animation/Animation;", "GetGetOutAnimationHandler:Com.Briritro.Opensdk.Transitionanimation.ITransitionInvoker, Torraria.BririTro.Droid")] get;
        }
    }
}
#endif

namespace Com.Briritro.Opensdk.UT {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk.ut']/interface[@name='UTAdRequester']"
    [Register ("com/briritro/opensdk/ut/UTAdRequester", "", "Com.Briritro.Opensdk.UT.IUTAdRequesterInvoker")]
    public interface IUTAdRequester : IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/interface[@name='UTAdRequester']/method[@name='cancel' and count(parameter)=0]"
        [Register ("cancel", "()V", "GetCancelHandler:Com.Briritro.Opensdk.UT.IUTAdRequesterInvoker, Torraria.BririTro.Droid")]
        void Cancel ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/interface[@name='UTAdRequester']/method[@name='continueWaterfall' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ResultCode']]"
        [Register ("continueWaterfall", "(Lcom/briritro/opensdk/ResultCode;)V", "GetContinueWaterfall_Lcom_briritro_opensdk_ResultCode_Handler:Com.Briritro.Opensdk.UT.IUTAdRequesterInvoker, Torraria.BririTro.Droid")]
        void ContinueWaterfall (ResultCode p0);


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/interface[@name='UTAdRequester']/method[@name='execute' and count(parameter)=0]"
        [Register ("execute", "()V", "GetExecuteHandler:Com.Briritro.Opensdk.UT.IUTAdRequesterInvoker, Torraria.BririTro.Droid")]
        void Execute ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/interface[@name='UTAdRequester']/method[@name='failed' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ResultCode']]"
        [Register ("failed", "(Lcom/briritro/opensdk/ResultCode;)V", "GetFailed_Lcom_briritro_opensdk_ResultCode_Handler:Com.Briritro.Opensdk.UT.IUTAdRequesterInvoker, Torraria.BririTro.Droid")]
        void Failed (ResultCode p0);


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/interface[@name='UTAdRequester']/method[@name='getLatency' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("getLatency", "(J)J", "GetGetLatency_JHandler:Com.Briritro.Opensdk.UT.IUTAdRequesterInvoker, Torraria.BririTro.Droid")]
        long GetLatency (long p0);


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/interface[@name='UTAdRequester']/method[@name='markLatencyStart' and count(parameter)=0]"
        [Register ("markLatencyStart", "()V", "GetMarkLatencyStartHandler:Com.Briritro.Opensdk.UT.IUTAdRequesterInvoker, Torraria.BririTro.Droid")]
        void MarkLatencyStart ();


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/interface[@name='UTAdRequester']/method[@name='onReceiveAd' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AdResponse']]"
        [Register ("onReceiveAd", "(Lcom/briritro/opensdk/AdResponse;)V", "GetOnReceiveAd_Lcom_briritro_opensdk_AdResponse_Handler:Com.Briritro.Opensdk.UT.IUTAdRequesterInvoker, Torraria.BririTro.Droid")]
        void OnReceiveAd (IAdResponse p0);


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/interface[@name='UTAdRequester']/method[@name='onReceiveUTResponse' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ut.UTAdResponse']]"
        [Register ("onReceiveUTResponse", "(Lcom/briritro/opensdk/ut/UTAdResponse;)V", "GetOnReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_Handler:Com.Briritro.Opensdk.UT.IUTAdRequesterInvoker, Torraria.BririTro.Droid")]
        void OnReceiveUTResponse (UTAdResponse p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/interface[@name='UTAdRequester']/method[@name='getAdList' and count(parameter)=0]"
        Java.Util.LinkedList AdList {
            // The return type is the concrete java/util/LinkedList, not a C# collection, so
            // callers get the Java list wrapper directly. The descriptor must name LinkedList
            // exactly for the method to resolve.
            [Register ("getAdList", "()Ljava/util/LinkedList;", "GetGetAdListHandler:Com.Briritro.Opensdk.UT.IUTAdRequesterInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/interface[@name='UTAdRequester']/method[@name='getRequestParams' and count(parameter)=0]"
        UTRequestParameters RequestParams {
            // UTRequestParameters is resolved from the com/briritro/opensdk/ut package in the
            // descriptor. Moving the C# type does not change this path.
            [Register ("getRequestParams", "()Lcom/briritro/opensdk/ut/UTRequestParameters;", "GetGetRequestParamsHandler:Com.Briritro.Opensdk.UT.IUTAdRequesterInvoker, Torraria.BririTro.Droid")] get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/interface[@name='UTAdRequester']/method[@name='isHttpsEnabled' and count(parameter)=0]"
        bool IsHttpsEnabled {
            // ()Z means a Java boolean return. The Is prefix on the C# name comes from the Java
            // isHttpsEnabled getter.
            [Register ("isHttpsEnabled", "()Z", "GetIsHttpsEnabledHandler:Com.Briritro.Opensdk.UT.IUTAdRequesterInvoker, Torraria.BririTro.Droid")] get;
        }
    }
}
