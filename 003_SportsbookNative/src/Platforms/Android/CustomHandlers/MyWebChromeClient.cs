/*
 * Extends the MAUI web chrome client with full-screen video, camera permission and image upload
 * handling for the WebView. OnShowCustomView calls OnShow, which saves the video callback, the
 * view, the orientation and the pre-Android 11 UI flags in fields, forces landscape, hides the
 * system bars and adds the view over the window. OnHideCustomView reads those same fields to undo
 * each step, then clears them. OnShowFileChooser stores the upload callback and a camera target
 * URI in static fields of MainActivity, then starts a chooser whose result MainActivity receives
 * under PHOTO_REQUEST.
 */
using Android;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Webkit;
using Java.IO;
using Microsoft.Maui.Platform;
using Microsoft.Maui.Storage;
using System;
using Application = Android.App.Application;
using Intent = Android.Content.Intent;
using WebView = Android.Webkit.WebView;

namespace Sportsbook.Native.Platforms.Android.CustomHandlers;

internal class MyWebChromeClient : MauiWebChromeClient
{
    /// <summary>
    /// This is the activity current at construction; the full-screen paths do nothing when it is
    /// null.
    /// </summary>
    readonly global::Android.App.Activity context;
    /// <summary>
    /// These are the UI visibility flags from before full screen, saved and restored only below
    /// Android 11.
    /// </summary>
    int originalUiOptions;
    /// <summary>
    /// This is the orientation saved before landscape is forced; it is restored only on tablets.
    /// </summary>
    global::Android.Content.PM.ScreenOrientation originalOrientation;
    /// <summary>
    /// Non-null while a video is full screen, which OnShowCustomView uses to tell whether one is
    /// already showing.
    /// </summary>
    global::Android.Views.View customView;
    /// <summary>
    /// The WebView's callback, which must be told through OnCustomViewHidden once the video view is
    /// removed.
    /// </summary>
    WebChromeClient.ICustomViewCallback videoViewCallback;

    public MyWebChromeClient(Microsoft.Maui.Handlers.IWebViewHandler handler) : base(handler)
    {
        context = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
    }


    async void OnShow(global::Android.Views.View view, WebChromeClient.ICustomViewCallback callback)
    {
        videoViewCallback = callback;
        customView = view;
        customView.SetBackgroundColor(global::Android.Graphics.Color.White);
        originalOrientation = context.RequestedOrientation;
        context.RequestedOrientation = global::Android.Content.PM.ScreenOrientation.Landscape;


        // Android 11 and later hide the bars through the insets controller; older versions OR
        // immersive full-screen flags into the existing UI flags.
        if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
        {
            context.Window.SetDecorFitsSystemWindows(false);

            context.Window.InsetsController?.Hide(
                 WindowInsets.Type.SystemBars()
             );
        }
        else
        {
            // The old flags are kept so that hiding restores exactly what was there, not a
            // default.
            originalUiOptions = (int)context.Window.DecorView.SystemUiVisibility;
            var uiOptions =
                originalUiOptions |
                (int)SystemUiFlags.LayoutHideNavigation |
                (int)SystemUiFlags.LayoutFullscreen |
                (int)SystemUiFlags.LayoutStable |
                (int)SystemUiFlags.Immersive |
                (int)SystemUiFlags.Fullscreen |
                (int)SystemUiFlags.HideNavigation;
            context.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)uiOptions;
        }

        if (context.Window.DecorView is global::Android.Widget.FrameLayout decor)
        {
            // Both -1 values mean MatchParent, so the video covers the whole window; if the decor
            // view is not a FrameLayout, the view is never added.
            decor.AddView(customView, new global::Android.Widget.FrameLayout.LayoutParams(-1, -1));
        }
    }

    public override void OnShowCustomView(global::Android.Views.View view, WebChromeClient.ICustomViewCallback callback)
    {
        // A show request while a video is already full screen closes the current one and does not
        // show the new view.
        if (customView != null)
        {
            OnHideCustomView();
            return;
        }
        if (context == null)
            return;
        OnShow(view, callback);
    }

    public override void OnHideCustomView()
    {
        if (context != null)
        {
            if (context.Window.DecorView is global::Android.Widget.FrameLayout decor)
            {
                decor.RemoveView(customView);
            }

            // Phones always go back to portrait, whatever orientation they had before the video.
            if (!IsTablet(context))
            {
                context.RequestedOrientation = global::Android.Content.PM.ScreenOrientation.Portrait;
            }
            else
            {
                // A tablet gets back the orientation it had before the video.
                context.RequestedOrientation = originalOrientation;
            }

            if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
            {
                context.Window.SetDecorFitsSystemWindows(true);
                context.Window.InsetsController?.Show(WindowInsets.Type.SystemBars());

            }
            else
            {
                context.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)originalUiOptions;
            }
            // The WebView is told the view is gone, and the fields are then cleared so the next
            // show starts fresh.
            videoViewCallback.OnCustomViewHidden();
            customView = null;
            videoViewCallback = null;
        }
    }

    private bool IsTablet(global::Android.App.Activity context)
    {
        // The size class is taken from the masked screen layout, and both Large and XLarge count
        // as a tablet; a Normal phone screen falls below Large.
        return (context.Resources.Configuration.ScreenLayout & global::Android.Content.Res.ScreenLayout.SizeMask) >= global::Android.Content.Res.ScreenLayout.SizeLarge;
    }

    public override void OnPermissionRequest(PermissionRequest request)
    {
        var requestedResources = request.GetResources();
        // The camera goes only to the operator's own pages (its domain and subdomains); any other
        // origin gets the default answer.
        var domain = Sportsbook.Native.Resources.Helpers.ConfigHelper.Static.Config?.Domain?.Current;
        var host = request.Origin?.Host;
        // With domain "example.com", the host "m.example.com" matches, but "badexample.com" does
        // not, because the suffix must include the dot.
        var isOperatorPage = !string.IsNullOrEmpty(domain) && host != null
            && (host.Equals(domain, StringComparison.OrdinalIgnoreCase) || host.EndsWith("." + domain, StringComparison.OrdinalIgnoreCase));

        foreach (var resource in requestedResources)
        {
            // Only video capture is granted, and on its own, even if other resources were
            // requested with it; any other request falls through to the base handling.
            if (isOperatorPage && resource.Equals(PermissionRequest.ResourceVideoCapture, StringComparison.OrdinalIgnoreCase))
            {
                request.Grant(new[] { resource });
                return;
            }
        }
        base.OnPermissionRequest(request);
    }

    public override bool OnShowFileChooser(WebView webView,
    IValueCallback filePathCallback, FileChooserParams fileChooserParams)
    {
        MainActivity.mUploadCallbackAboveL = filePathCallback;
        
        string cache = FileSystem.Current.CacheDirectory;
        // The tick count makes the file name unique per call; the file is only named here, not
        // created.
        string path = $"{cache}{Java.IO.File.Separator}IMG_{DateTime.Now.Ticks}.jpg";

        var photoFile = new Java.IO.File(path);
        MainActivity.imageUri = global::Android.Net.Uri.FromFile(photoFile);

        var photoPicker = new Intent(MediaStore.ActionPickImages);
        // The photo picker is given the cached file's URI as its output, so MainActivity can read
        // the image from imageUri.
        photoPicker.PutExtra(MediaStore.ExtraOutput, MainActivity.imageUri);

        var mediaFilesChooser = new Intent(Intent.ActionGetContent);
        mediaFilesChooser.AddCategory(Intent.CategoryOpenable);
        mediaFilesChooser.SetType("image/*");

        Intent chooserIntent = Intent.CreateChooser(mediaFilesChooser, "Choose image");
        // The chooser offers the GetContent image picker, with the photo picker added as an extra
        // initial option.
        chooserIntent.PutExtra(Intent.ExtraInitialIntents, new IParcelable[] { photoPicker });

        MainActivity.Instance.StartActivityForResult(chooserIntent, MainActivity.PHOTO_REQUEST);

        // Returning true tells the WebView that the result will arrive later through the stored
        // callback.
        return true;
    }
}
