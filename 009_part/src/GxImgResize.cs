/*
 * Rewrites an image file to a destination path in the source's own format, optionally scaled to
 * fit inside a requested box. Each public static method loads the source with Image.FromFile
 * inside a using, then either draws it onto a new white-filled bitmap of the fitted size or saves
 * the loaded image itself. SalvarResize scales whenever both box sides are positive, while
 * SalvarResizeMax and SalvarResizeMin also require the box area to be larger, respectively
 * smaller, than the source's pixel area. Each method reports through its return string, which is
 * empty on success and starts with "1|" followed by exception text on failure.
 */
using System;

public class GxImgResize
{
	/// <summary>
	/// Holds no state, since all work happens in the static methods.
	/// </summary>
	public GxImgResize()
	{
	}

	/// <summary>
	/// Saves the loaded image to the destination without changing its size. A save error returns
	/// "1|" plus the exception text, and a load or drawing error returns the fixed message plus the
	/// exception text.
	/// </summary>
	public static string Compactar(string pDiretorioImagemOrigem, string pDiretorioImagemDestino)
	{
		try
		{
			using System.Drawing.Image original = System.Drawing.Image.FromFile(pDiretorioImagemOrigem);
			int width = 0;
			int height = 0;
			
			System.Drawing.Image resizedImage = original;

			// A Graphics cannot be made on an indexed-colour image, such as a GIF's.
			if ((original.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) == 0)
			{
				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(resizedImage);

				System.Drawing.Brush b = new System.Drawing.SolidBrush(System.Drawing.Color.White);

				g.FillRectangle(b, 0, 0, width, height);

				g.DrawImage(original, 0, 0, width, height);
				g.Dispose();
				b.Dispose();
			}
			try
			{
				// Passing RawFormat picks the encoder from the source, so a JPEG source is written
				// as JPEG whatever extension the destination path has.
				resizedImage.Save(pDiretorioImagemDestino, original.RawFormat);
			}
			catch (Exception ex)
			{
				return "1|" + ex.ToString();
			}
			if (resizedImage != null)
			{
				resizedImage.Dispose();
				resizedImage = null;
			}
		}
		catch (Exception ex)
		{
			return "1|Erro no processamento da imagem." + ex.ToString();
		}
		return "";
	}

	/// <summary>
	/// Fits the source inside a pWidth by pHeight box, keeping its aspect ratio, and saves the
	/// result. If either side is not positive, it saves the loaded image instead.
	/// </summary>
	public static string SalvarResize(string pDiretorioImagemOrigem, string pDiretorioImagemDestino, int pWidth, int pHeight)
	{
		try
		{
			using System.Drawing.Image original = System.Drawing.Image.FromFile(pDiretorioImagemOrigem);
			int width = 0;
			int height = 0;
			
			// Requiring both sides to be positive also keeps the integer divisions in the branch
			// test below from dividing by zero.
			if(pWidth > 0 && pHeight > 0)
			{
				
				// The test only picks which side is fixed first. Either branch then shrinks the
				// other side if needed, so the final width is at most pWidth and the final height
				// at most pHeight.
				if((original.Width / pWidth) > (original.Width / pHeight))
				{
					double tmpWidth = original.Width;
					double tmpNewWidth= 0;
					double tmpNewHeight = 0;
					
					tmpNewWidth = pWidth;
					// Dividing by the double tmpWidth keeps the ratio fractional. For example, a
					// 1000x2000 source in a 200x500 box gives 2000*(200/1000.0)=400, which fits,
					// so the result is 200x400.
					tmpNewHeight = original.Height * (pWidth / tmpWidth);
					if(tmpNewHeight > pHeight)
					{
						// Height overflowed, so both sides shrink by pHeight/tmpNewHeight. For
						// example, a 1000x3000 source in a 200x500 box first gives 200x600, which
						// then becomes 166.67x500.
						tmpNewWidth = tmpNewWidth * (pHeight / tmpNewHeight);
						tmpNewHeight = pHeight;
					}
					
					// The cast truncates toward zero, so 166.67 becomes 166.
					width = (int)tmpNewWidth;
					height = (int)tmpNewHeight;
				}
				else
				{
					double tmpHeight = original.Height;
					double tmpNewWidth= 0;
					double tmpNewHeight = 0;
					
					tmpNewHeight = pHeight;
					// For example, an 800x600 source in a 400x400 box takes this branch because
					// 800/400 equals 800/400. It gets height 400 and width 800*(400/600.0)=533.33.
					tmpNewWidth = original.Width * (pHeight / tmpHeight);
					if(tmpNewWidth > pWidth)
					{
						// The width 533.33 exceeds 400, so the height becomes 400*(400/533.33)=300
						// and the result is 400x300.
						tmpNewHeight = tmpNewHeight * (pWidth / tmpNewWidth);
						tmpNewWidth = pWidth;
					}
					
					width = (int)tmpNewWidth;
					height = (int)tmpNewHeight;
				}
				
				
				// The new bitmap is owned here and disposed on both the failure and success paths,
				// since the using covers only the original.
				System.Drawing.Image resizedImage = new System.Drawing.Bitmap(width, height);
	
				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(resizedImage);
	
				System.Drawing.Brush b = new System.Drawing.SolidBrush(System.Drawing.Color.White);
	
				// Filling with white before drawing means any transparent source pixels end up
				// over white in the saved file.
				g.FillRectangle(b, 0, 0, width, height);
	
				// DrawImage scales the whole source into the width by height rectangle.
				g.DrawImage(original, 0, 0, width, height);
				g.Dispose();
				b.Dispose();
	
				try
				{
					resizedImage.Save(pDiretorioImagemDestino, original.RawFormat);
				}
				catch (Exception ex)
				{
					// Disposed before returning, because the error path skips the later cleanup.
					resizedImage.Dispose();
					return "1|" + ex.ToString();
				}
				
				if (resizedImage != null)
				{
					resizedImage.Dispose();
					resizedImage = null;
				}
			}
			else
			{
				
				
				// This is the fallback when a side is not positive, and the image saved is the
				// loaded source at its own size.
				System.Drawing.Image resizedImage = original;
	
				// A Graphics cannot be made on an indexed-colour image, such as a GIF's.
				if ((original.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) == 0)
				{
					System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(resizedImage);
	
					System.Drawing.Brush b = new System.Drawing.SolidBrush(System.Drawing.Color.White);
	
					g.FillRectangle(b, 0, 0, width, height);
	
					g.DrawImage(original, 0, 0, width, height);
					g.Dispose();
					b.Dispose();
				}
				try
				{
					resizedImage.Save(pDiretorioImagemDestino, original.RawFormat);
				}
				catch (Exception ex)
				{
					return "1|" + ex.ToString();
				}
				if (resizedImage != null)
				{
					resizedImage.Dispose();
					resizedImage = null;
				}
			}
			
		}
		catch (Exception ex)
		{
			return "1|Erro no processamento da imagem." + ex.ToString();
		}
		return "";
	}

	/// <summary>
	/// Follows the same steps as SalvarResize but scales only to enlarge. For example, an 800x600
	/// source (480000 pixels) with a 1000x1000 box is scaled to fit, while a 500x500 box (250000
	/// pixels) leads to saving the source at its own size.
	/// </summary>
	public static string SalvarResizeMax(string pDiretorioImagemOrigem, string pDiretorioImagemDestino, int pWidth, int pHeight)
	{
		try
		{
			using System.Drawing.Image original = System.Drawing.Image.FromFile(pDiretorioImagemOrigem);
			int width = 0;
			int height = 0;
			
			// The area test compares pixel counts rather than single sides, so a box wider but
			// much shorter than the source can still fail it.
			if(pWidth > 0 && pHeight > 0 && (pWidth * pHeight) > (original.Width * original.Height))
			{
				
				if((original.Width / pWidth) > (original.Width / pHeight))
				{
					double tmpWidth = original.Width;
					double tmpNewWidth= 0;
					double tmpNewHeight = 0;
					
					tmpNewWidth = pWidth;
					tmpNewHeight = original.Height * (pWidth / tmpWidth);
					if(tmpNewHeight > pHeight)
					{
						tmpNewWidth = tmpNewWidth * (pHeight / tmpNewHeight);
						tmpNewHeight = pHeight;
					}
					
					width = (int)tmpNewWidth;
					height = (int)tmpNewHeight;
				}
				else
				{
					double tmpHeight = original.Height;
					double tmpNewWidth= 0;
					double tmpNewHeight = 0;
					
					tmpNewHeight = pHeight;
					tmpNewWidth = original.Width * (pHeight / tmpHeight);
					if(tmpNewWidth > pWidth)
					{
						tmpNewHeight = tmpNewHeight * (pWidth / tmpNewWidth);
						tmpNewWidth = pWidth;
					}
					
					width = (int)tmpNewWidth;
					height = (int)tmpNewHeight;
				}
				
				
				System.Drawing.Image resizedImage = new System.Drawing.Bitmap(width, height);
	
				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(resizedImage);
	
				System.Drawing.Brush b = new System.Drawing.SolidBrush(System.Drawing.Color.White);
	
				g.FillRectangle(b, 0, 0, width, height);
	
				g.DrawImage(original, 0, 0, width, height);
				g.Dispose();
				b.Dispose();
	
				try
				{
					resizedImage.Save(pDiretorioImagemDestino, original.RawFormat);
				}
				catch (Exception ex)
				{
					resizedImage.Dispose();
					return "1|" + ex.ToString();
				}
				
				if (resizedImage != null)
				{
					resizedImage.Dispose();
					resizedImage = null;
				}
			}
			else
			{
				
				
				// Reached when the box is not larger in area or a side is not positive, and the
				// loaded image is saved unscaled.
				System.Drawing.Image resizedImage = original;
	
				// A Graphics cannot be made on an indexed-colour image, such as a GIF's.
				if ((original.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) == 0)
				{
					System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(resizedImage);
	
					System.Drawing.Brush b = new System.Drawing.SolidBrush(System.Drawing.Color.White);
	
					g.FillRectangle(b, 0, 0, width, height);
	
					g.DrawImage(original, 0, 0, width, height);
					g.Dispose();
					b.Dispose();
				}
				try
				{
					resizedImage.Save(pDiretorioImagemDestino, original.RawFormat);
				}
				catch (Exception ex)
				{
					return "1|" + ex.ToString();
				}
				if (resizedImage != null)
				{
					resizedImage.Dispose();
					resizedImage = null;
				}
			}
			
		}
		catch (Exception ex)
		{
			return "1|Erro no processamento da imagem." + ex.ToString();
		}
		return "";
	}

	/// <summary>
	/// Follows the same steps as SalvarResize but scales only to shrink. For example, an 800x600
	/// source with a 400x400 box (160000 pixels, fewer than 480000) is fitted to 400x300, while a
	/// 1000x1000 box leaves the size unchanged.
	/// </summary>
	public static string SalvarResizeMin(string pDiretorioImagemOrigem, string pDiretorioImagemDestino, int pWidth, int pHeight)
	{
		try
		{
			using System.Drawing.Image original = System.Drawing.Image.FromFile(pDiretorioImagemOrigem);
			int width = 0;
			int height = 0;
			
			// An equal area also fails this test, so a box with the same pixel count as the source
			// leads to saving it unscaled.
			if(pWidth > 0 && pHeight > 0 && (pWidth * pHeight) < (original.Width * original.Height))
			{
				
				if((original.Width / pWidth) > (original.Width / pHeight))
				{
					double tmpWidth = original.Width;
					double tmpNewWidth= 0;
					double tmpNewHeight = 0;
					
					tmpNewWidth = pWidth;
					tmpNewHeight = original.Height * (pWidth / tmpWidth);
					if(tmpNewHeight > pHeight)
					{
						tmpNewWidth = tmpNewWidth * (pHeight / tmpNewHeight);
						tmpNewHeight = pHeight;
					}
					
					width = (int)tmpNewWidth;
					height = (int)tmpNewHeight;
				}
				else
				{
					double tmpHeight = original.Height;
					double tmpNewWidth= 0;
					double tmpNewHeight = 0;
					
					tmpNewHeight = pHeight;
					tmpNewWidth = original.Width * (pHeight / tmpHeight);
					if(tmpNewWidth > pWidth)
					{
						tmpNewHeight = tmpNewHeight * (pWidth / tmpNewWidth);
						tmpNewWidth = pWidth;
					}
					
					width = (int)tmpNewWidth;
					height = (int)tmpNewHeight;
				}
				
				
				System.Drawing.Image resizedImage = new System.Drawing.Bitmap(width, height);
	
				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(resizedImage);
	
				System.Drawing.Brush b = new System.Drawing.SolidBrush(System.Drawing.Color.White);
	
				g.FillRectangle(b, 0, 0, width, height);
	
				g.DrawImage(original, 0, 0, width, height);
				g.Dispose();
				b.Dispose();
	
				try
				{
					resizedImage.Save(pDiretorioImagemDestino, original.RawFormat);
				}
				catch (Exception ex)
				{
					resizedImage.Dispose();
					return "1|" + ex.ToString();
				}
				
				if (resizedImage != null)
				{
					resizedImage.Dispose();
					resizedImage = null;
				}
			}
			else
			{
				
				
				// Reached when the box is not smaller in area or a side is not positive, and the
				// loaded image is saved at its own size.
				System.Drawing.Image resizedImage = original;
	
				// A Graphics cannot be made on an indexed-colour image, such as a GIF's.
				if ((original.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) == 0)
				{
					System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(resizedImage);
	
					System.Drawing.Brush b = new System.Drawing.SolidBrush(System.Drawing.Color.White);
	
					g.FillRectangle(b, 0, 0, width, height);
	
					g.DrawImage(original, 0, 0, width, height);
					g.Dispose();
					b.Dispose();
				}
				try
				{
					resizedImage.Save(pDiretorioImagemDestino, original.RawFormat);
				}
				catch (Exception ex)
				{
					return "1|" + ex.ToString();
				}
				if (resizedImage != null)
				{
					resizedImage.Dispose();
					resizedImage = null;
				}
			}
			
		}
		catch (Exception ex)
		{
			// Load, fit and drawing errors land here, and the returned string keeps the same "1|"
			// failure prefix as the save errors.
			return "1|Erro no processamento da imagem." + ex.ToString();
		}
		return "";
	}


}
