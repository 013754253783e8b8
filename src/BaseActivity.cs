/*
 * Shared base for the screens. BaseInit, called after SetContentView, installs the layout's
 * toolbar as the action bar with a title, records which menu to inflate, and caches the input
 * method manager that HideKeyboard uses.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorvaVex.Code.Model;
using System;

namespace TorvaVex
{
  public class BaseActivity : Activity
  {
    private Android.Views.InputMethods.InputMethodManager InputManager;

    public int MenuResourceID { get; set; } = Resource.Menu.menu_list_only;

    /// <summary>
    /// This overload also initialises Xamarin.Essentials with the saved state before the common
    /// setup.
    /// </summary>
    public void BaseInit(int? menuResourceID, string actionBarTitle, Bundle bundle)
    {
      Xamarin.Essentials.Platform.Init(this, bundle);
      BaseInit(menuResourceID, actionBarTitle);
    }

    public void BaseInit(int? menuResourceID, string actionBarTitle)
    {
      // Null keeps the current menu, which is menu_list_only at first.
      if (menuResourceID != null)
        MenuResourceID = (int)menuResourceID;

      Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.actionbar);
      SetActionBar(toolbar);
      ActionBar.Title = actionBarTitle;

      InputManager = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
    }

    public void HideKeyboard()
    {
      // With no focused view there is no window token to pass; any exception, including one from
      // calling this before BaseInit has set InputManager, is swallowed.
      if (CurrentFocus != null)
      {
        try
        {
          InputManager.HideSoftInputFromWindow(CurrentFocus.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.NotAlways);
        }
        catch (Exception) { }
      }
    }

    public override bool OnCreateOptionsMenu(IMenu menu)
    {
      MenuInflater.Inflate(MenuResourceID, menu);
      return base.OnCreateOptionsMenu(menu);
    }
  }
}
