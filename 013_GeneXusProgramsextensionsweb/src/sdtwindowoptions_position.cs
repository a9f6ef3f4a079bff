/*
 * Holds where a window opens: top and left offsets as text plus a CustomPosition flag.
 * SdtWindowOptions_Position stores them and writes them to JSON or XML/SOAP, with each setter
 * calling SetDirty with its property name. SdtWindowOptions_Position_RESTInterface exposes the
 * same three members as a data contract over one wrapped instance, trimming trailing blanks from
 * the offsets when they are read.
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
[XmlRoot(ElementName = "WindowOptions.Position")]
[XmlType(TypeName = "WindowOptions.Position" , Namespace = "WebInterop" )]
[Serializable]
public class SdtWindowOptions_Position : GxUserType
{
	/// <summary>
	/// Both constructors leave Top and Left as "" and CustomPosition false, so either construction
	/// path gives the same starting values.
	/// </summary>
	public SdtWindowOptions_Position( )
	{
		/* Constructor for serialization */
		gxTv_SdtWindowOptions_Position_Top = "";
		gxTv_SdtWindowOptions_Position_Left = "";
	}

	public SdtWindowOptions_Position(IGxContext context)
	{
		this.context = context;
		initialize();
	}

	/// <summary>
	/// The static table is filled by nothing in this class, so every lookup returns null.
	/// </summary>
	public override string JsonMap(string value)
	{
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
		// Top and Left are written as stored, without the trimming the REST wrapper applies, and
		// includeState is not read.
		AddObjectProperty("Top", gxTpr_Top, false);
		AddObjectProperty("Left", gxTpr_Left, false);
		AddObjectProperty("CustomPosition", gxTpr_Customposition, false);
		return;
	}
		[SoapElement(ElementName="Top")]
		[XmlElement(ElementName="Top")]
		public string gxTpr_Top
		{
			get {
				return gxTv_SdtWindowOptions_Position_Top ;
			}
			// Any string is accepted here, with no parsing of the offset, and "Top" is passed to
			// SetDirty.
			set {
				gxTv_SdtWindowOptions_Position_Top = value;
				SetDirty("Top");
			}
		}

		[SoapElement(ElementName="Left")]
		[XmlElement(ElementName="Left")]
		public string gxTpr_Left
		{
			get {
				return gxTv_SdtWindowOptions_Position_Left ;
			}
			set {
				gxTv_SdtWindowOptions_Position_Left = value;
				SetDirty("Left");
			}
		}

		[SoapElement(ElementName="CustomPosition")]
		[XmlElement(ElementName="CustomPosition")]
		public bool gxTpr_Customposition
		{
			get {
				return gxTv_SdtWindowOptions_Position_Customposition ;
			}
			set {
				gxTv_SdtWindowOptions_Position_Customposition = value;
				SetDirty("Customposition");
			}
		}

	public void initialize( )
	{
		gxTv_SdtWindowOptions_Position_Top = "";
		gxTv_SdtWindowOptions_Position_Left = "";

		return  ;
	}

	#pragma warning disable 169, 649
	protected string gxTv_SdtWindowOptions_Position_Top;
	protected string gxTv_SdtWindowOptions_Position_Left;
	protected bool gxTv_SdtWindowOptions_Position_Customposition;
	private static System.Collections.Hashtable mapper;
}
	[DataContract(Name = @"WindowOptions.Position", Namespace = "WebInterop")]
	public class SdtWindowOptions_Position_RESTInterface : GxGenericCollectionItem<SdtWindowOptions_Position>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtWindowOptions_Position_RESTInterface() : base()
		{	
		}

		public SdtWindowOptions_Position_RESTInterface(SdtWindowOptions_Position psdt) : base(psdt)
		{	

		}

		#pragma warning disable CS1591

		[DataMember(Name="Top", Order=0)]
		public string gxTpr_Top
		{
			get {
				// "100 " reads as "100", while the setter below stores whatever text it receives
				// untrimmed.
				return StringUtil.RTrim( sdt.gxTpr_Top) ;
			}
			set {
				sdt.gxTpr_Top = value;
			}
		}

		[DataMember(Name="Left", Order=1)]
		public string gxTpr_Left
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Left) ;
			}
			set {
				sdt.gxTpr_Left = value;
			}
		}

		[DataMember(Name="CustomPosition", Order=2)]
		public bool gxTpr_Customposition
		{
			get {
				return sdt.gxTpr_Customposition ;
			}
			set {
				sdt.gxTpr_Customposition = value;
			}
		}


		#pragma warning restore CS1591
		public SdtWindowOptions_Position sdt
		{
			get { 
				return (SdtWindowOptions_Position)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// This runs before any member is read. DataContractSerializer skips constructors, so
			// without it sdt is null and the setters throw NullReferenceException.
			if ( sdt == null )
			{
				sdt = new SdtWindowOptions_Position() ;
			}
		}
	}
}
