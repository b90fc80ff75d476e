/*
 * MAUI content page whose constructor only builds its XAML-defined layout.
 */
using Microsoft.Maui.Controls;

namespace Sportsbook.Native.Pages.Profile {
    public partial class ProfilePage : ContentPage {
        public ProfilePage() {
            // Named XAML elements stay null until this call completes.
            InitializeComponent();
        }
    }
}
