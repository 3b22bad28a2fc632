/*
 * A five-star rating control rebuilds its row of star images whenever SelectedStar changes. The
 * constructor draws the row empty, and the SelectedStar change callback calls FillStar, which
 * clears RatingBarLayout and adds MaxVal images, solid up to the chosen count. Each star carries
 * its 1-based position as a tap parameter. Unless IsDisabled is true, a tap writes that position
 * back to SelectedStar, whose binding is two-way so the bound source receives it.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Controls
{
    public partial class RatingBar : ContentView
    {
        /// <summary>
        /// Star count; FillStar draws this many images and treats it as the highest valid rating.
        /// </summary>
        int MaxVal = 5;
        
        public RatingBar()
        {
            InitializeComponent();

            // Draws the empty row at start so the control shows stars before any rating is set.
            FillStar(0);
        }
        
        public static readonly BindableProperty IsDisabledProperty = BindableProperty.Create(
            propertyName: nameof(IsDisabled),
            returnType: typeof(bool),
            declaringType: typeof(RatingBar),
            defaultValue: null, 
            defaultBindingMode: BindingMode.OneWay);

        public bool IsDisabled
        {
            get
            {
                return (bool) GetValue(IsDisabledProperty);
            }
            
            set
            {
                if (IsDisabled != value)
                {
                    SetValue(IsDisabledProperty, value);
                    OnPropertyChanged();
                }
            }
        }
        
        public static readonly BindableProperty SelectedStarProperty = BindableProperty.Create(
            propertyName: nameof(SelectedStar),
            returnType: typeof(int),
            declaringType: typeof(RatingBar),
            defaultValue: null, 
            defaultBindingMode: BindingMode.TwoWay, 
            propertyChanged: SelectedStar_Changed);

        public int SelectedStar
        {
            get 
                { return (int)GetValue(SelectedStarProperty); }
            
            set
            {
                if (SelectedStar != value)
                {
                    SetValue(SelectedStarProperty, value);
                    OnPropertyChanged();
                }
            }
        }

        private static void SelectedStar_Changed(BindableObject bindable, object oldValue, object newValue)
        {
            var ratingBar = (RatingBar) bindable;

            ratingBar.FillStar((int) newValue);
        }

        private void FillStar(int newValue)
        {
            // Out-of-range values leave the current stars untouched, while 0 is valid and draws
            // all empty stars; for example, 7 is ignored, and 3 gives three solid stars and two
            // regular ones.
            if (newValue < 0 || newValue > MaxVal)
            {
                return;
            }
            
            // Each call rebuilds every image and tap handler instead of swapping sources, so the
            // old handlers leave with the removed images.
            RatingBarLayout.Children.Clear();
            
            for (int i = 1; i <= MaxVal; i++)
            {
                var starImage = new Image();
                
                if (i <= newValue)
                {
                    starImage.Source = "star_solid";
                }
                else
                {
                    starImage.Source = "star_regular";
                }

                starImage.WidthRequest = 30;
                starImage.HeightRequest = 30;
                
                var tapGestureRecognizer = new TapGestureRecognizer();
                // The star's 1-based position goes in as CommandParameter and arrives in the tap
                // handler as TappedEventArgs.Parameter.
                tapGestureRecognizer.CommandParameter = i;
                tapGestureRecognizer.Tapped += StarGestureRecognizerOnTapped;
                starImage.GestureRecognizers.Add(tapGestureRecognizer);
                
                RatingBarLayout.Children.Add(starImage);
            }
        }
        
        private void StarGestureRecognizerOnTapped(object sender, EventArgs e)
        {
            // A disabled bar still shows its stars but ignores taps.
            if (IsDisabled)
            {
                return;
            }
            
            if (e is TappedEventArgs args)
            {
                if (args.Parameter is int position)
                {
                    // Goes through the setter, so SetValue fires SelectedStar_Changed and the row
                    // is redrawn; tapping the star already selected changes nothing.
                    SelectedStar = position;
                }
            }
        }
    }
}
