/*
 * Describes how a window looks: width and height as free text, plus six on/off switches for
 * resizing, full screen, menu bar, tool bar, scroll bars and fitting to the screen.
 * SdtWindowOptions_Appearance stores the values and emits them as JSON or as XML/SOAP elements in
 * the WebInterop namespace, and each setter calls SetDirty with its property name.
 * SdtWindowOptions_Appearance_RESTInterface wraps one instance for data-contract serialization. It
 * right-trims the two strings on read and passes everything else through unchanged.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Programs;
using System.ComponentModel.DataAnnotations;
using System.Web.SessionState;
namespace GeneXus.Programs.extensions.web {
[XmlSerializerFormat]
[XmlRoot(ElementName = "WindowOptions.Appearance")]
[XmlType(TypeName = "WindowOptions.Appearance" , Namespace = "WebInterop" )]
[Serializable]
public class SdtWindowOptions_Appearance : GxUserType
{
	/// <summary>
	/// This constructor sets the strings to "" but skips initialize, so Resizable, ShowMenuBar and
	/// ShowToolBar start false here, while the context constructor starts them true.
	/// </summary>
	public SdtWindowOptions_Appearance( )
	{
		/* Constructor for serialization */
		gxTv_SdtWindowOptions_Appearance_Width = "";
		gxTv_SdtWindowOptions_Appearance_Height = "";
	}

	public SdtWindowOptions_Appearance(IGxContext context)
	{
		this.context = context;
		initialize();
	}

	public override string JsonMap(string value)
	{
		// The static table is created lazily, but nothing here fills it, so every lookup returns
		// null.
		if (mapper == null)
		{
			mapper = new System.Collections.Hashtable();
		}
		return (string)(mapper[value]);
	}

	public override void ToJSON()
	{
		ToJSON(true) ;
		return;
	}

	public override void ToJSON(bool includeState)
	{
		// All eight keys are written on each call whatever includeState holds, and Width and
		// Height go out untrimmed.
		AddObjectProperty("Width", gxTpr_Width, false);
		AddObjectProperty("Height", gxTpr_Height, false);
		AddObjectProperty("Resizable", gxTpr_Resizable, false);
		AddObjectProperty("FullScreen", gxTpr_Fullscreen, false);
		AddObjectProperty("ShowMenuBar", gxTpr_Showmenubar, false);
		AddObjectProperty("ShowToolBar", gxTpr_Showtoolbar, false);
		AddObjectProperty("HideScrollBars", gxTpr_Hidescrollbars, false);
		AddObjectProperty("FitToScreen", gxTpr_Fittoscreen, false);
		return;
	}
		[SoapElement(ElementName="Width")]
		[XmlElement(ElementName="Width")]
		public string gxTpr_Width
		{
			get {
				return gxTv_SdtWindowOptions_Appearance_Width ;
			}
			// The value is stored exactly as given, with no check on its format and no trimming.
			set {
				gxTv_SdtWindowOptions_Appearance_Width = value;
				SetDirty("Width");
			}
		}

		[SoapElement(ElementName="Height")]
		[XmlElement(ElementName="Height")]
		public string gxTpr_Height
		{
			get {
				return gxTv_SdtWindowOptions_Appearance_Height ;
			}
			set {
				gxTv_SdtWindowOptions_Appearance_Height = value;
				SetDirty("Height");
			}
		}

		[SoapElement(ElementName="Resizable")]
		[XmlElement(ElementName="Resizable")]
		public bool gxTpr_Resizable
		{
			get {
				return gxTv_SdtWindowOptions_Appearance_Resizable ;
			}
			set {
				gxTv_SdtWindowOptions_Appearance_Resizable = value;
				SetDirty("Resizable");
			}
		}

		[SoapElement(ElementName="FullScreen")]
		[XmlElement(ElementName="FullScreen")]
		public bool gxTpr_Fullscreen
		{
			get {
				return gxTv_SdtWindowOptions_Appearance_Fullscreen ;
			}
			set {
				gxTv_SdtWindowOptions_Appearance_Fullscreen = value;
				// The dirty name uses the property spelling ("Fullscreen") rather than the element
				// name ("FullScreen"), as do the other mixed-case members.
				SetDirty("Fullscreen");
			}
		}

		[SoapElement(ElementName="ShowMenuBar")]
		[XmlElement(ElementName="ShowMenuBar")]
		public bool gxTpr_Showmenubar
		{
			get {
				return gxTv_SdtWindowOptions_Appearance_Showmenubar ;
			}
			set {
				gxTv_SdtWindowOptions_Appearance_Showmenubar = value;
				SetDirty("Showmenubar");
			}
		}

		[SoapElement(ElementName="ShowToolBar")]
		[XmlElement(ElementName="ShowToolBar")]
		public bool gxTpr_Showtoolbar
		{
			get {
				return gxTv_SdtWindowOptions_Appearance_Showtoolbar ;
			}
			set {
				gxTv_SdtWindowOptions_Appearance_Showtoolbar = value;
				SetDirty("Showtoolbar");
			}
		}

		[SoapElement(ElementName="HideScrollBars")]
		[XmlElement(ElementName="HideScrollBars")]
		public bool gxTpr_Hidescrollbars
		{
			get {
				return gxTv_SdtWindowOptions_Appearance_Hidescrollbars ;
			}
			set {
				gxTv_SdtWindowOptions_Appearance_Hidescrollbars = value;
				SetDirty("Hidescrollbars");
			}
		}

		[SoapElement(ElementName="FitToScreen")]
		[XmlElement(ElementName="FitToScreen")]
		public bool gxTpr_Fittoscreen
		{
			get {
				return gxTv_SdtWindowOptions_Appearance_Fittoscreen ;
			}
			set {
				gxTv_SdtWindowOptions_Appearance_Fittoscreen = value;
				SetDirty("Fittoscreen");
			}
		}

	/// <summary>
	/// The defaults are an empty size, a resizable window and a shown menu bar and tool bar;
	/// FullScreen, HideScrollBars and FitToScreen keep their false default.
	/// </summary>
	public void initialize( )
	{
		gxTv_SdtWindowOptions_Appearance_Width = "";
		gxTv_SdtWindowOptions_Appearance_Height = "";

		gxTv_SdtWindowOptions_Appearance_Resizable = true;

		gxTv_SdtWindowOptions_Appearance_Showmenubar = true;
		gxTv_SdtWindowOptions_Appearance_Showtoolbar = true;

		return  ;
	}

	#pragma warning disable 169, 649
	protected string gxTv_SdtWindowOptions_Appearance_Width;
	protected string gxTv_SdtWindowOptions_Appearance_Height;
	protected bool gxTv_SdtWindowOptions_Appearance_Resizable;
	protected bool gxTv_SdtWindowOptions_Appearance_Fullscreen;
	protected bool gxTv_SdtWindowOptions_Appearance_Showmenubar;
	protected bool gxTv_SdtWindowOptions_Appearance_Showtoolbar;
	protected bool gxTv_SdtWindowOptions_Appearance_Hidescrollbars;
	protected bool gxTv_SdtWindowOptions_Appearance_Fittoscreen;
	private static System.Collections.Hashtable mapper;
}
	[DataContract(Name = @"WindowOptions.Appearance", Namespace = "WebInterop")]
	public class SdtWindowOptions_Appearance_RESTInterface : GxGenericCollectionItem<SdtWindowOptions_Appearance>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtWindowOptions_Appearance_RESTInterface() : base()
		{	
		}

		public SdtWindowOptions_Appearance_RESTInterface(SdtWindowOptions_Appearance psdt) : base(psdt)
		{	

		}

		#pragma warning disable CS1591

		[DataMember(Name="Width", Order=0)]
		public string gxTpr_Width
		{
			get {
				// Trailing blanks are removed on read only, so "800px  " comes out as "800px". The
				// setter stores the text unchanged, so the inner object and its ToJSON keep the
				// blanks.
				return StringUtil.RTrim( sdt.gxTpr_Width) ;
			}
			set {
				sdt.gxTpr_Width = value;
			}
		}

		[DataMember(Name="Height", Order=1)]
		public string gxTpr_Height
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Height) ;
			}
			set {
				sdt.gxTpr_Height = value;
			}
		}

		[DataMember(Name="Resizable", Order=2)]
		public bool gxTpr_Resizable
		{
			get {
				return sdt.gxTpr_Resizable ;
			}
			set {
				// Each pass-through setter reaches the inner setter, which calls SetDirty with the
				// property name.
				sdt.gxTpr_Resizable = value;
			}
		}

		[DataMember(Name="FullScreen", Order=3)]
		public bool gxTpr_Fullscreen
		{
			get {
				return sdt.gxTpr_Fullscreen ;
			}
			set {
				sdt.gxTpr_Fullscreen = value;
			}
		}

		[DataMember(Name="ShowMenuBar", Order=4)]
		public bool gxTpr_Showmenubar
		{
			get {
				return sdt.gxTpr_Showmenubar ;
			}
			set {
				sdt.gxTpr_Showmenubar = value;
			}
		}

		[DataMember(Name="ShowToolBar", Order=5)]
		public bool gxTpr_Showtoolbar
		{
			get {
				return sdt.gxTpr_Showtoolbar ;
			}
			set {
				sdt.gxTpr_Showtoolbar = value;
			}
		}

		[DataMember(Name="HideScrollBars", Order=6)]
		public bool gxTpr_Hidescrollbars
		{
			get {
				return sdt.gxTpr_Hidescrollbars ;
			}
			set {
				sdt.gxTpr_Hidescrollbars = value;
			}
		}

		[DataMember(Name="FitToScreen", Order=7)]
		public bool gxTpr_Fittoscreen
		{
			get {
				return sdt.gxTpr_Fittoscreen ;
			}
			set {
				sdt.gxTpr_Fittoscreen = value;
			}
		}


		#pragma warning restore CS1591
		public SdtWindowOptions_Appearance sdt
		{
			get { 
				return (SdtWindowOptions_Appearance)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// DataContractSerializer does not run constructors, so sdt would be null and every
			// setter would throw. The instance built here has the parameterless defaults: empty
			// strings and all six switches false until the payload sets them.
			if ( sdt == null )
			{
				sdt = new SdtWindowOptions_Appearance() ;
			}
		}
	}
}
