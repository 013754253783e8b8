/*
 * Builds Android list rows and tiles from layout resources, filling their text views, storing the
 * caller's integer id as the Tag of the row's LinearLayout and sometimes setting that layout's
 * background color. Each overload without a color passes null to its colored twin, which leaves
 * the layout's own background in place. FieldTile and SheetTile instead pick the color, and
 * SheetTile also the label text, from status flags. Every view is inflated without a parent, so
 * the caller must add it to a container.
 */
using System;
using Android.Views;
using Android.Widget;

namespace TorvaVex
{
    public static class Inflaters
    {
        public static View FieldTile(LayoutInflater inflater, int id, string fieldName, string displayValue, bool? isRequired, bool isCompleted)
        {
            // With a null root the inflated view is not attached, and layout parameters declared
            // on the layout's root element are not applied until the caller adds it to a parent.
            View v = inflater.Inflate(Resource.Layout.FieldTile, null);
            v.FindViewById<TextView>(Resource.Id.textViewFieldValue).Text = displayValue;
            v.FindViewById<TextView>(Resource.Id.textViewFieldName).Text = fieldName;
            // A null isRequired counts as not required. Required and done gives green, required
            // and not done orange, optional and done green, and optional and not done sets no
            // color, so the layout default shows.
            if (isRequired != null && (bool)isRequired)
            {
                if (isCompleted)
                {
                    v.FindViewById<LinearLayout>(Resource.Id.fieldTileLayout).SetBackgroundColor(Statics.ColorGreen);
                }
                else
                {
                    v.FindViewById<LinearLayout>(Resource.Id.fieldTileLayout).SetBackgroundColor(Statics.ColorOrange);
                }
            }else if (isCompleted)
            {
                v.FindViewById<LinearLayout>(Resource.Id.fieldTileLayout).SetBackgroundColor(Statics.ColorGreen);
            }
            // The id goes on the view with the fieldTileLayout id, not necessarily on the returned
            // view, so code reading it back must look it up there.
            v.FindViewById<LinearLayout>(Resource.Id.fieldTileLayout).Tag = id;
            return v;
        }

        public static View ListItemTitle(LayoutInflater inflater, string title)
        {
            View v = inflater.Inflate(Resource.Layout.ListItemTitle, null);
            TextView tvTitle = v.FindViewById<TextView>(Resource.Id.textViewTitle);
            tvTitle.Text = title;
            return v;
        }

        public static View ListItem(LayoutInflater inflater, int id, string title)
        {
            // Passing null keeps the background defined in the ListItem layout.
            return ListItem(inflater, id, title, null);
        }

        public static View ListItem(LayoutInflater inflater, int id, string title, Android.Graphics.Color? backgroundColor)
        {
            View v = inflater.Inflate(Resource.Layout.ListItem, null);
            TextView tvTitle = v.FindViewById<TextView>(Resource.Id.textViewTitle);
            tvTitle.Text = title;
            v.FindViewById<LinearLayout>(Resource.Id.listItemLayout).Tag = id;
            // Only a supplied color overrides the layout's background; the cast unwraps the
            // nullable once null is ruled out.
            if(backgroundColor != null)
            {
                v.FindViewById<LinearLayout>(Resource.Id.listItemLayout).SetBackgroundColor((Android.Graphics.Color)backgroundColor);
            }
            return v;
        }

        public static View ListItemL(LayoutInflater inflater, int id, string title)
        {
            // Passing null keeps the background defined in the ListItemL layout.
            return ListItemL(inflater, id, title, null);
        }

        public static View ListItemL(LayoutInflater inflater, int id, string title, Android.Graphics.Color? backgroundColor)
        {
            View v = inflater.Inflate(Resource.Layout.ListItemL, null);
            TextView tvTitle = v.FindViewById<TextView>(Resource.Id.textViewTitle);
            tvTitle.Text = title;
            v.FindViewById<LinearLayout>(Resource.Id.listItemLayout).Tag = id;
            if (backgroundColor != null)
            {
                v.FindViewById<LinearLayout>(Resource.Id.listItemLayout).SetBackgroundColor((Android.Graphics.Color)backgroundColor);
            }
            return v;
        }

        public static View ListItem2(LayoutInflater inflater, int id, string title, string subtitle)
        {
            // Passing null keeps the background defined in the ListItem2 layout.
            return ListItem2(inflater, id, title, subtitle, null);
        }

        public static View ListItem2(LayoutInflater inflater, int id, string title, string subtitle, Android.Graphics.Color? backgroundColor)
        {
            View v = inflater.Inflate(Resource.Layout.ListItem2, null);
            TextView tvTitle = v.FindViewById<TextView>(Resource.Id.textViewTitle);
            TextView tvSubTitle = v.FindViewById<TextView>(Resource.Id.textViewSubtitle);
            tvTitle.Text = title;
            tvSubTitle.Text = subtitle;
            v.FindViewById<LinearLayout>(Resource.Id.listItemLayout).Tag = id;
            if (backgroundColor != null)
            {
                v.FindViewById<LinearLayout>(Resource.Id.listItemLayout).SetBackgroundColor((Android.Graphics.Color)backgroundColor);
            }
            return v;
        }

        public static View ListItem3(LayoutInflater inflater, int id, string title, string subtitle, string subtitle2)
        {
            // Passing null keeps the background defined in the ListItem3 layout.
            return ListItem3(inflater, id, title, subtitle, subtitle2, null);
        }

        public static View ListItem3(LayoutInflater inflater, int id, string title, string subtitle, string subtitle2, Android.Graphics.Color? backgroundColor)
        {
            View v = inflater.Inflate(Resource.Layout.ListItem3, null);
            TextView tvTitle = v.FindViewById<TextView>(Resource.Id.textViewTitle);
            TextView tvSubTitle = v.FindViewById<TextView>(Resource.Id.textViewSubtitle);
            TextView tvSubTitle2 = v.FindViewById<TextView>(Resource.Id.textViewSubtitle2);
            tvTitle.Text = title;
            tvSubTitle.Text = subtitle;
            tvSubTitle2.Text = subtitle2;
            v.FindViewById<LinearLayout>(Resource.Id.listItemLayout).Tag = id;
            if (backgroundColor != null)
            {
                v.FindViewById<LinearLayout>(Resource.Id.listItemLayout).SetBackgroundColor((Android.Graphics.Color)backgroundColor);
            }
            return v;
        }

        public static View SheetTile(LayoutInflater inflater, int id, string displayName, string accountName, bool isReady, bool uploading, DateTime createdDateTime, DateTime? uploadedDateTime)
        {
            View v = inflater.Inflate(Resource.Layout.SheetTile, null);
            // The title suffix follows a fixed precedence: uploading wins over uploaded, which
            // wins over ready or incomplete. A sheet with uploading true and an upload time
            // therefore reads "(Uploading...)".
            if (uploading)
            {
                v.FindViewById<TextView>(Resource.Id.textViewTitle).Text = displayName + " (Uploading...)";
            }
            else if (uploadedDateTime != null)
            {
                v.FindViewById<TextView>(Resource.Id.textViewTitle).Text = displayName + " (Uploaded)";
            }
            else
            {
                v.FindViewById<TextView>(Resource.Id.textViewTitle).Text = displayName + (isReady ? " (Ready)" : " (Incomplete)");
            }
            v.FindViewById<TextView>(Resource.Id.textViewSubtitle).Text = accountName;
            // The format uses a 24-hour clock and a month abbreviation from the current culture.
            v.FindViewById<TextView>(Resource.Id.textViewSubtitle2).Text = "Created: " + createdDateTime.ToString("dd MMM yyyy HH:mm");
            // An uploaded sheet is blue, or orange while a new upload runs. Unlike the else
            // branch, this one always sets a color.
            if (uploadedDateTime != null)
            {
                v.FindViewById<TextView>(Resource.Id.textViewSubtitle3).Text = "Uploaded: " + ((DateTime)uploadedDateTime).ToString("dd MMM yyyy HH:mm");
                v.FindViewById<LinearLayout>(Resource.Id.listItemLayout).SetBackgroundColor(uploading ? Statics.ColorOrange : Statics.ColorBlue);
            }
            else
            {
                // With no upload time, the "Uploaded:" line shows readiness instead of a time. A
                // ready sheet turns green, or orange while uploading, and an incomplete one keeps
                // the layout's background.
                v.FindViewById<TextView>(Resource.Id.textViewSubtitle3).Text = "Uploaded: " + (isReady ? "Ready" : "Incomplete");
                if (isReady)
                {
                    v.FindViewById<LinearLayout>(Resource.Id.listItemLayout).SetBackgroundColor(uploading ? Statics.ColorOrange : Statics.ColorGreen);
                }
            }
            v.FindViewById<LinearLayout>(Resource.Id.listItemLayout).Tag = id;
            return v;
        }
    }
}
