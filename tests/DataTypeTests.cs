/*
 * Two builds of the generated web-interop data types, loaded through the Web001 and Web013
 * aliases, are checked in three serialized forms. The first is ToJsonString from the runtime base
 * class, the second is XmlSerializer output of the data type, and the third is
 * DataContractJsonSerializer output of its _RESTInterface wrapper. The expected texts show that
 * ToJsonString keeps trailing blanks while the REST form trims them ("800  " becomes "800"). They
 * also show that 001 gives Advanced as null in ToJsonString but as an object through REST. Reading
 * back from REST starts from serializer defaults, not from what the constructor sets.
 */
extern alias Web001;
extern alias Web013;

using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml.Serialization;
using GeneXus.Application;
using Xunit;
using Location = Web013::GeneXus.Programs.extensions.web.SdtLocationRequestOptions;
using LocationRest = Web013::GeneXus.Programs.extensions.web.SdtLocationRequestOptions_RESTInterface;
using Options001 = Web001::GeneXus.Programs.extensions.web.SdtWindowOptions;
using Options001Rest = Web001::GeneXus.Programs.extensions.web.SdtWindowOptions_RESTInterface;
using Options013 = Web013::GeneXus.Programs.extensions.web.SdtWindowOptions;
using Options013Rest = Web013::GeneXus.Programs.extensions.web.SdtWindowOptions_RESTInterface;

public class DataTypeTests
{
	/// <summary>
	/// The wrapper is serialized by its runtime type, and the stream bytes are decoded as UTF-8,
	/// the serializer's default encoding.
	/// </summary>
	private static string Rest(object wrapper)
	{
		MemoryStream output = new MemoryStream();
		// Only the wrapper's data contract decides which members appear and in what form.
		new DataContractJsonSerializer(wrapper.GetType()).WriteObject(output, wrapper);
		return Encoding.UTF8.GetString(output.ToArray());
	}

	private static T ReadRest<T>(string json)
	{
		return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));
	}

	/// <summary>
	/// The expected fragments put each member element in the WebInterop namespace, and the tests
	/// strip carriage returns before matching.
	/// </summary>
	private static string Xml(object sdt)
	{
		StringWriter xml = new StringWriter();
		new XmlSerializer(sdt.GetType()).Serialize(xml, sdt);
		return xml.ToString();
	}

	[Fact]
	public void WindowOptionsOf001GiveTheirJsonXmlAndRestForms()
	{
		Options001 options = new Options001(new GxContext());
		options.gxTpr_Appearance.gxTpr_Width = "800  ";
		options.gxTpr_Position.gxTpr_Customposition = true;
		Assert.Equal("{\"Appearance\":{\"Width\":\"800  \",\"Height\":\"\",\"Resizable\":true,\"FullScreen\":false,\"ShowMenuBar\":true,\"ShowToolBar\":true,\"HideScrollBars\":false,\"FitToScreen\":false},"
			+ "\"Position\":{\"Top\":\"\",\"Left\":\"\",\"CustomPosition\":true},\"Advanced\":null}", options.ToJsonString());
		// The XML form, like ToJsonString, keeps the trailing blanks of Width.
		Assert.Contains("<Appearance xmlns=\"WebInterop\">\n    <Width>800  </Width>", Xml(options).Replace("\r", ""));
		Assert.Equal("{\"Appearance\":{\"Width\":\"800\",\"Height\":\"\",\"Resizable\":true,\"FullScreen\":false,\"ShowMenuBar\":true,\"ShowToolBar\":true,\"HideScrollBars\":false,\"FitToScreen\":false},"
			+ "\"Position\":{\"Top\":\"\",\"Left\":\"\",\"CustomPosition\":true},\"Advanced\":{\"CopyHistory\":false}}", Rest(new Options001Rest(options)));
	}

	[Fact]
	public void WindowOptionsOf013GiveTheirJsonXmlAndRestForms()
	{
		Options013 options = new Options013(new GxContext());
		options.gxTpr_Appearance.gxTpr_Fullscreen = true;
		options.gxTpr_Position.gxTpr_Left = "10 ";
		Assert.Equal("{\"Appearance\":{\"Width\":\"\",\"Height\":\"\",\"Resizable\":true,\"FullScreen\":true,\"ShowMenuBar\":true,\"ShowToolBar\":true,\"HideScrollBars\":false,\"FitToScreen\":false},"
			+ "\"Position\":{\"Top\":\"\",\"Left\":\"10 \",\"CustomPosition\":false},\"Advanced\":{\"CopyHistory\":false}}", options.ToJsonString());
		// Advanced is filled in on a new 013 object and its CopyHistory is false.
		Assert.Contains("<Advanced xmlns=\"WebInterop\">\n    <CopyHistory>false</CopyHistory>\n  </Advanced>", Xml(options).Replace("\r", ""));
		Assert.Contains("\"Position\":{\"Top\":\"\",\"Left\":\"10\",\"CustomPosition\":false}", Rest(new Options013Rest(options)));
	}

	[Fact]
	public void WindowOptionsReadFromRestStartFromTheSerializationDefaults()
	{
		// DataContractJsonSerializer does not run the data type's constructor. Members absent from
		// the text therefore take the serializer's defaults.
		Options013 options = ReadRest<Options013Rest>("{\"Appearance\":{\"Width\":\"640\",\"FullScreen\":true}}").sdt;
		Assert.Equal("640", options.gxTpr_Appearance.gxTpr_Width);
		Assert.True(options.gxTpr_Appearance.gxTpr_Fullscreen);
		// Resizable comes back false from REST, while the next line shows a new object has it
		// true.
		Assert.False(options.gxTpr_Appearance.gxTpr_Resizable);
		Assert.True(new Options013(new GxContext()).gxTpr_Appearance.gxTpr_Resizable);
	}

	[Fact]
	public void LocationOptionsGiveMaximumAgeAsText()
	{
		Location location = new Location(new GxContext());
		location.gxTpr_Maximumage = 30000;
		location.gxTpr_Timeout = 5;
		// maximumAge is set as the number 30000 but appears as the text "30000" in all three
		// forms, while timeout stays a number.
		Assert.Equal("{\"maximumAge\":\"30000\",\"timeout\":5,\"enableHighAccuracy\":true}", location.ToJsonString());
		Assert.Contains("<maximumAge xmlns=\"WebInterop\">30000</maximumAge>", Xml(location));
		Assert.Equal("{\"maximumAge\":\"30000\",\"timeout\":5,\"enableHighAccuracy\":true}", Rest(new LocationRest(location)));
	}

	[Fact]
	public void LocationOptionsReadMaximumAgeFromRestTextCuttingTheFraction()
	{
		// The text "1500.9" is read as 1500, so the fraction is dropped rather than rounded up.
		// The missing enableHighAccuracy is read as false, though a new object gives true.
		Location location = ReadRest<LocationRest>("{\"maximumAge\":\"1500.9\",\"timeout\":3}").sdt;
		Assert.Equal(1500, location.gxTpr_Maximumage);
		Assert.Equal(3, location.gxTpr_Timeout);
		Assert.False(location.gxTpr_Enablehighaccuracy);
	}
}
