using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace AltaZo.Util
{
	/// <summary>
	/// Extracts an embedded image resource and passes out an Image
	/// object for use when you don't want the resource file included.
	/// </summary>
	public class ResourceHelper
	{
		/// <summary>
		/// This method will load an embedded cursor from a resource file and return the 
		/// loaded Cursor.
		/// </summary>
		/// <param Name="assemblyType">
		/// The type of the instance whose Assembly we want to use to retrieve the resources.
		/// </param>
		/// <param Name="cursorName">
		/// The name of the resource to load, including the complete namespace and the format
		/// (".cur" in this case)
		/// </param>
		/// <returns>
		/// A Cursor object containing the loaded cursor object.
		/// </returns>
		public static Cursor LoadCursor( Type assemblyType , string cursorName )
		{
			// Assembly.GetAssembly throws for a null type. The name is the full case-sensitive
			// manifest name, default namespace included. An unknown name gives a null stream, and
			// the constructor then throws.
			Assembly a = Assembly.GetAssembly( assemblyType );
			Stream CursorStream = a.GetManifestResourceStream( cursorName );

			return( new Cursor( CursorStream ) );
		}

		/// <summary>
		/// This method will load an embedded icon from a resource file and return the
		/// loaded Icon object.
		/// </summary>
		/// <param Name="assemblyType">
		/// The type of the instance whose Assembly we want to use to retrieve the resources.
		/// </param>
		/// <param Name="IconName">
		/// The name of the resource to load, including the complete namespace and the format
		/// (".ico" in this case)
		/// </param>
		/// <returns>
		/// An Icon object containing the loaded icon.
		/// </returns>
        public static Icon LoadIcon(Type assemblyType, string iconName)
        {
            // Same lookup rules as LoadCursor.
            Assembly a = Assembly.GetAssembly(assemblyType);
            Stream IconStream = a.GetManifestResourceStream(iconName);

            return (new Icon(IconStream));
        }

        public static Icon LoadIcon(Type assemblyType, string iconName, Size iconSize)
        {
            // Icon(Icon, Size) picks the image in the icon closest to the requested size.
            Icon icon = LoadIcon( assemblyType, iconName );

            return (new Icon( icon, iconSize ));
        }

		/// <summary>
		/// This method will load an embedded bitmap from a resource file and return the 
		/// loaded Bitmap.  No pixel of the image is made transparent.
		/// </summary>
		/// <param Name="assemblyType">
		/// The type of the instance whose Assembly we want to use to retrieve the resources.
		/// </param>
		/// <param Name="imageName">
		/// The name of the resource to load, including the complete namespace and the format
		/// (".bmp" in this case)
		/// </param>
		/// <returns>
		/// A Bitmap object containing the loaded Bitmap.
		/// </returns>
		public static Bitmap LoadBitmap( Type assemblyType , string imageName )
		{
			// The point is ignored because transparency is off.
			return( LoadBitmap( assemblyType , imageName , false , new Point( 0 , 0 ) ) );
		}

		/// <summary>
		/// This method will load an embedded bitmap from a resource file and return the 
		/// loaded Bitmap.  A single-pixel must be specified to free up the color that was
		/// used as the backing color of the image. Only 1 color will be made transparent.
		/// </summary>
		/// <param Name="assemblyType">
		/// The type of the instance whose Assembly we want to use to retrieve the resources.
		/// </param>
		/// <param Name="imageName">
		/// The name of the resource to load, including the complete namespace and the format
		/// (".bmp" in this case)
		/// </param>
		/// <param Name="transparentPixel">
		/// A Point containing the X,Y coordinates that point to a single pixel to free up. The
		/// color at this pixel will become the one transparent color.
		/// </param>
		/// <returns>
		/// A Bitmap object containing the loaded Bitmap.
		/// </returns>
		public static Bitmap LoadBitmap( Type assemblyType , string imageName , Point transparentPixel )
		{
			return( LoadBitmap( assemblyType , imageName , true , transparentPixel ) );
		}

		/// <summary>
		/// This method will load an embedded bitmap strip from a resource file and return the 
		/// loaded Bitmap in an ImageList container.  This function will not make any pixel
		/// in the image transparent.
		/// </summary>
		/// <param Name="assemblyType">
		/// The type of the instance whose Assembly we want to use to retrieve the resources.
		/// </param>
		/// <param Name="imageName">
		/// The name of the resource to load, including the complete namespace and the format
		/// (".bmp" in this case)
		/// </param>
		/// <param Name="imageSize">
		/// The size of each of the images in the List, so that the strip can be split up
		/// correctly.
		/// </param>
		/// <returns>
		/// A Bitmap object containing the loaded Bitmap.
		/// </returns>
		public static ImageList LoadBitmapStrip( Type assemblyType , string imageName , Size imageSize )
		{
			return( LoadBitmapStrip( assemblyType , imageName , imageSize , false , new Point( 0 , 0 ) ) );
		}

		/// <summary>
		/// This method will load an embedded bitmap strip from a resource file and return the 
		/// loaded Bitmap in an ImageList container.  A single-pixel must be specified to free up the color that was
		/// used as the backing color of the image. Only 1 color will be made transparent.
		/// </summary>
		/// <param Name="assemblyType">
		/// The type of the instance whose Assembly we want to use to retrieve the resources.
		/// </param>
		/// <param Name="imageName">
		/// The name of the resource to load, including the complete namespace and the format
		/// (".bmp" in this case)
		/// </param>
		/// <param Name="imageSize">
		/// The size of each of the images in the List, so that the strip can be split up
		/// correctly.
		/// </param>
		/// <param Name="transparentPixel">
		/// A Point containing the X,Y coordinates that point to a single pixel to free up. The
		/// color at this pixel will become the one transparent color.
		/// </param>
		/// <returns>
		/// A Bitmap object containing the loaded Bitmap.
		/// </returns>
		public static ImageList LoadBitmapStrip( Type assemblyType , string imageName , Size imageSize , Point transparentPixel )
		{
			return( LoadBitmapStrip( assemblyType , imageName , imageSize , true , transparentPixel ) );
		}

		#region Private Methods

		/// <summary>
		/// This function loads a Bitmap from an embedded resource.  Bitmaps can be made
		/// transparent by specifying an X,Y coordinate to free up.
		/// </summary>
		protected static Bitmap LoadBitmap( Type assemblyType , string imageName , bool makeTransparent , Point transparentPixel )
		{
			Assembly a	 = Assembly.GetAssembly( assemblyType );
			Stream ImageStream	 = a.GetManifestResourceStream( imageName );
			// The stream is left open: a Bitmap built from a stream needs it for the bitmap's
			// whole lifetime.
			Bitmap tmpBitmap	 = new Bitmap( ImageStream );

			if( makeTransparent == true )
			{
				// GetPixel throws when the point lies outside the bitmap. MakeTransparent clears
				// every pixel of that colour, not just the one sampled; (0,0), the top-left
				// corner, is the usual choice.
				Color transparentColor = tmpBitmap.GetPixel( transparentPixel.X , transparentPixel.Y );
				tmpBitmap.MakeTransparent( transparentColor );
			}

			return( tmpBitmap );
		}

		/// <summary>
		/// This function loads a Bitmap from an embedded resource and splits the image up
		/// into an ImageList for use with controls.  Bitmaps can be made transparent by
		/// specifying an X,Y coordinate to free up in the image.
		/// </summary>
		protected static ImageList LoadBitmapStrip( Type assemblyType , string imageName , Size imageSize , bool makeTransparent , Point transparentPixel )
		{
			// Unlike LoadBitmap, every failure here is swallowed, so a missing resource or a bad
			// size returns an empty list instead of throwing.
			ImageList returnValue = new ImageList();

			try
			{
				// Must come before AddStrip, which cuts the strip by the current ImageSize. Each
				// side must be 1 to 256; a 64x16 strip with 16x16 yields 4 images.
				returnValue.ImageSize = imageSize;

				Assembly a	 = Assembly.GetAssembly( assemblyType );
				Stream ImageStream	 = a.GetManifestResourceStream( imageName );
				Bitmap tmpBitmap	 = new Bitmap( ImageStream );

				if( makeTransparent == true )
				{
					Color transparentColor = tmpBitmap.GetPixel( transparentPixel.X , transparentPixel.Y );
					tmpBitmap.MakeTransparent( transparentColor );
				}

				// The strip height must equal ImageSize.Height and its width must be a whole
				// multiple of ImageSize.Width, otherwise AddStrip throws.
				returnValue.Images.AddStrip( tmpBitmap );
			}
			catch
			{
			}

			return( returnValue );
		}

		#endregion
	}
}
