/*
 * Applies a custom pixel shader effect to button1 when it is clicked. The click handler loads
 * test.jpg into an ImageBrush, builds a BlankEffect, sets its color constant to opaque green and
 * its sampler to that brush, then assigns the effect to the button. BlankEffect loads its shader
 * file from a path built from the working directory, as the image path is.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace WpfApplication1
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {

            // Built from the process's current working directory, not the executable's folder, so
            // test.jpg must sit in whatever directory the process was started from.
            Uri uri = new Uri(System.IO.Directory.GetCurrentDirectory() + @"\test.jpg", UriKind.Absolute);
            BitmapImage backImg = new BitmapImage(uri);
            ImageBrush backbrush = new ImageBrush(backImg);
            BlankEffect effect = new BlankEffect();
            effect.PixelColor = System.Windows.Media.Color.FromArgb(255, 0, 255, 0);
            effect.Bitmap1 = backbrush;

            button1.Effect = effect;

        }
        public class BlankEffect : ShaderEffect
        {
            /// <summary>
            /// Defaults to white; PixelShaderConstantCallback(0) pushes each new value into shader
            /// constant register c0.
            /// </summary>
            public static readonly DependencyProperty PixelColorProperty =
                DependencyProperty.Register(
                  "PixelColor",
                  typeof(System.Windows.Media.Color),
                  typeof(BlankEffect),
                  new UIPropertyMetadata(
                    System.Windows.Media.Colors.White,
                     PixelShaderConstantCallback(0)));


            public System.Windows.Media.Color PixelColor
            {
                get
                {
                    return (System.Windows.Media.Color)GetValue(PixelColorProperty);
                }
                set
                {
                    SetValue(PixelColorProperty, value);
                }
            }

            /// <summary>
            /// Binds whatever brush is assigned to shader sampler register s1.
            /// </summary>
            public static readonly DependencyProperty Bitmap1Property =
                ShaderEffect.RegisterPixelShaderSamplerProperty(
                  "Bitmap1", typeof(BlankEffect), 1);

            public Brush Bitmap1
            {
                get
                {
                    return (Brush)GetValue(Bitmap1Property);
                }
                set
                {
                    SetValue(Bitmap1Property, value);
                }
            }
            public BlankEffect()
            {
                PixelShader pixelShader = new PixelShader();
                // Resolves two directory levels above the working directory, then into Shader.
                Uri uri = new Uri(System.IO.Directory.GetCurrentDirectory() + @"\..\..\Shader\shader1.ps", UriKind.Absolute);
                pixelShader.UriSource = uri;
                this.PixelShader = pixelShader;
            }
        }

    }
}
