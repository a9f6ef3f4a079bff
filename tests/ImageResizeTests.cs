/*
 * Checks GxImgResize, whose methods take a source and a destination path and return "" on success
 * or text starting "1|" on failure. Image writes a blank PNG of a given size to a temp file. Saved
 * asserts success, reads the destination back, checks it is still a PNG and returns its size. The
 * expected sizes show the aspect ratio is kept: 400×200 into a 100×100 box gives 100×50, and into
 * 60×15 gives 30×15, since the height ratio 15/200 is the smaller. A zero width leaves the image
 * as it was.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

public class ImageResizeTests
{
	private static string Image(int width, int height)
	{
		string file = Path.GetTempFileName();
		using (Bitmap image = new Bitmap(width, height))
			image.Save(file, ImageFormat.Png);
		return file;
	}

	private static Size Saved(string result, string file)
	{
		Assert.Equal("", result);
		// Image.FromFile keeps the file locked until disposed, so it is released before the next
		// call overwrites the same destination.
		using (Image image = System.Drawing.Image.FromFile(file))
		{
			Assert.Equal(ImageFormat.Png, image.RawFormat);
			return image.Size;
		}
	}

	[Fact]
	public void ResizeFitsTheImageKeepingItsProportionsAndFormat()
	{
		string source = Image(400, 200);
		// The destination ends in .jpg, yet Saved still expects PNG, so the format comes from the
		// source and not from the extension.
		string destination = Path.GetTempFileName() + ".jpg";
		Assert.Equal(new Size(100, 50), Saved(GxImgResize.SalvarResize(source, destination, 100, 100), destination));
		Assert.Equal(new Size(30, 15), Saved(GxImgResize.SalvarResize(source, destination, 60, 15), destination));
		Assert.Equal(new Size(400, 200), Saved(GxImgResize.SalvarResize(source, destination, 0, 100), destination));
		Assert.Equal(new Size(400, 200), Saved(GxImgResize.Compactar(source, destination), destination));
	}

	[Fact]
	public void ResizeMaxOnlyEnlargesAndResizeMinOnlyShrinks()
	{
		string source = Image(400, 200);
		string destination = Path.GetTempFileName();
		// SalvarResizeMax only enlarges: a 100×100 box leaves 400×200 alone, and 800×800 scales by
		// the smaller ratio 2 to give 800×400.
		Assert.Equal(new Size(400, 200), Saved(GxImgResize.SalvarResizeMax(source, destination, 100, 100), destination));
		Assert.Equal(new Size(800, 400), Saved(GxImgResize.SalvarResizeMax(source, destination, 800, 800), destination));
		// SalvarResizeMin only shrinks: 100×100 gives 100×50, and 800×800 leaves the image
		// unchanged.
		Assert.Equal(new Size(100, 50), Saved(GxImgResize.SalvarResizeMin(source, destination, 100, 100), destination));
		Assert.Equal(new Size(400, 200), Saved(GxImgResize.SalvarResizeMin(source, destination, 800, 800), destination));
	}

	[Fact]
	public void AnIndexedColourImageIsSavedUnchangedWhereNoResizeIsAsked()
	{
		string source = Path.GetTempFileName();
		// The image is saved as GIF, an indexed-colour format, to check the case the test name
		// gives.
		using (Bitmap image = new Bitmap(40, 20))
			image.Save(source, ImageFormat.Gif);
		string destination = Path.GetTempFileName();
		Assert.Equal("", GxImgResize.Compactar(source, destination));
		Assert.Equal("", GxImgResize.SalvarResize(source, destination, 0, 0));
		Assert.Equal("", GxImgResize.SalvarResizeMax(source, destination, 10, 10));
		Assert.Equal("", GxImgResize.SalvarResizeMin(source, destination, 80, 80));
		// Only the last call's output is read back. That call was SalvarResizeMin with a box
		// larger than 40×20, so no resize was asked.
		using (Image image = System.Drawing.Image.FromFile(destination))
			Assert.Equal(new Size(40, 20), image.Size);
	}

	[Fact]
	public void AMissingSourceGivesAFailure()
	{
		string missing = Path.Combine(Path.GetTempPath(), "missing-image.png");
		// A missing source gives a failure text and no exception.
		Assert.StartsWith("1|", GxImgResize.Compactar(missing, missing + ".out"));
		Assert.StartsWith("1|", GxImgResize.SalvarResize(missing, missing + ".out", 10, 10));
	}
}
