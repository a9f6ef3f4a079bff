/*
 * Groups window settings into three optional parts (appearance, position and advanced), each a
 * separate object created on demand. SdtWindowOptions keeps one reference per part. Its getters
 * build a missing part with the current context, its SetNull methods drop a part, and its IsNull
 * methods test the field without creating anything. SdtWindowOptions_RESTInterface exposes the
 * same three parts for data-contract serialization by wrapping each child in its own REST
 * interface object.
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
[XmlRoot(ElementName = "WindowOptions")]
[XmlType(TypeName = "WindowOptions" , Namespace = "WebInterop" )]
[Serializable]
public class SdtWindowOptions : GxUserType
{
	public SdtWindowOptions()
	{
		/* Constructor for serialization */
	}

	/// <summary>
	/// initialize does nothing here, so a part only comes into being when its getter is first read
	/// or its setter is called.
	/// </summary>
	public SdtWindowOptions(IGxContext context)
	{
		this.context = context;
		initialize();
	}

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
		// Each getter creates its part when the field is null, so these reads fill all three
		// fields and every key is written, each with that part's defaults.
		if ( gxTpr_Appearance != null)
		{
		AddObjectProperty("Appearance", gxTpr_Appearance, false);
		}
		if ( gxTpr_Position != null)
		{
		AddObjectProperty("Position", gxTpr_Position, false);
		}
		if ( gxTpr_Advanced != null)
		{
		AddObjectProperty("Advanced", gxTpr_Advanced, false);
		}
		return;
	}
		[SoapElement(ElementName="Appearance")]
		[XmlElement(ElementName="Appearance")]
		public SdtWindowOptions_Appearance gxTpr_Appearance 
		{
			get {
				// A part created here goes through the context constructor, so its initialize
				// defaults apply rather than the bare parameterless ones.
				if ( gxTv_SdtWindowOptions_Appearance == null )
				{
					gxTv_SdtWindowOptions_Appearance = new SdtWindowOptions_Appearance(context);
				}
				return gxTv_SdtWindowOptions_Appearance  ;
			}
			set {
				gxTv_SdtWindowOptions_Appearance = value;
				SetDirty("Appearance");
			}
		}

		/// <summary>
		/// After this, IsNull reports true until the next getter read, which rebuilds a default
		/// part; SetDirty is not called.
		/// </summary>
		public void gxTv_SdtWindowOptions_Appearance_SetNull()
		{
			gxTv_SdtWindowOptions_Appearance = null;
			return  ;
		}

		public bool gxTv_SdtWindowOptions_Appearance_IsNull()
		{
			if (gxTv_SdtWindowOptions_Appearance == null)
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="Position")]
		[XmlElement(ElementName="Position")]
		public SdtWindowOptions_Position gxTpr_Position 
		{
			get {
				if ( gxTv_SdtWindowOptions_Position == null )
				{
					gxTv_SdtWindowOptions_Position = new SdtWindowOptions_Position(context);
				}
				return gxTv_SdtWindowOptions_Position  ;
			}
			set {
				gxTv_SdtWindowOptions_Position = value;
				SetDirty("Position");
			}
		}

		public void gxTv_SdtWindowOptions_Position_SetNull()
		{
			gxTv_SdtWindowOptions_Position = null;
			return  ;
		}

		public bool gxTv_SdtWindowOptions_Position_IsNull()
		{
			if (gxTv_SdtWindowOptions_Position == null)
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="Advanced")]
		[XmlElement(ElementName="Advanced")]
		public SdtWindowOptions_Advanced gxTpr_Advanced 
		{
			get {
				if ( gxTv_SdtWindowOptions_Advanced == null )
				{
					gxTv_SdtWindowOptions_Advanced = new SdtWindowOptions_Advanced(context);
				}
				return gxTv_SdtWindowOptions_Advanced  ;
			}
			set {
				gxTv_SdtWindowOptions_Advanced = value;
				SetDirty("Advanced");
			}
		}

		public void gxTv_SdtWindowOptions_Advanced_SetNull()
		{
			gxTv_SdtWindowOptions_Advanced = null;
			return  ;
		}

		public bool gxTv_SdtWindowOptions_Advanced_IsNull()
		{
			if (gxTv_SdtWindowOptions_Advanced == null)
			{
				return true ;
			}
			return false ;
		}

	public void initialize( )
	{
		return  ;
	}

	#pragma warning disable 169, 649
	/// <summary>
	/// Null means the part has not been created yet or was cleared by its SetNull method.
	/// </summary>
	protected SdtWindowOptions_Appearance gxTv_SdtWindowOptions_Appearance=null ;
	protected SdtWindowOptions_Position gxTv_SdtWindowOptions_Position=null ;
	protected SdtWindowOptions_Advanced gxTv_SdtWindowOptions_Advanced=null ;
	private static System.Collections.Hashtable mapper;
}
	[DataContract(Name = @"WindowOptions", Namespace = "WebInterop")]
	public class SdtWindowOptions_RESTInterface : GxGenericCollectionItem<SdtWindowOptions>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtWindowOptions_RESTInterface() : base()
		{	
		}

		public SdtWindowOptions_RESTInterface(SdtWindowOptions psdt) : base(psdt)
		{	

		}

		#pragma warning disable CS1591

		[DataMember(Name="Appearance", Order=0)]
		public SdtWindowOptions_Appearance_RESTInterface gxTpr_Appearance
		{
			get {
				// A new wrapper is built on every read, and reading sdt.gxTpr_Appearance creates
				// the part if it was missing.
				return new SdtWindowOptions_Appearance_RESTInterface(sdt.gxTpr_Appearance) ;
			}

			set {
				// value must not be null, because value.sdt would then throw
				// NullReferenceException; the parent's setter calls SetDirty for the part.
				sdt.gxTpr_Appearance = value.sdt;
			}
		}

		[DataMember(Name="Position", Order=1)]
		public SdtWindowOptions_Position_RESTInterface gxTpr_Position
		{
			get {
				return new SdtWindowOptions_Position_RESTInterface(sdt.gxTpr_Position) ;
			}

			set {
				sdt.gxTpr_Position = value.sdt;
			}
		}

		[DataMember(Name="Advanced", Order=2)]
		public SdtWindowOptions_Advanced_RESTInterface gxTpr_Advanced
		{
			get {
				return new SdtWindowOptions_Advanced_RESTInterface(sdt.gxTpr_Advanced) ;
			}

			set {
				sdt.gxTpr_Advanced = value.sdt;
			}
		}


		#pragma warning restore CS1591
		public SdtWindowOptions sdt
		{
			get { 
				return (SdtWindowOptions)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// DataContractSerializer skips constructors, so sdt would be null when the member
			// setters run. The parameterless constructor used here leaves all three parts null
			// until they are read or set.
			if ( sdt == null )
			{
				sdt = new SdtWindowOptions() ;
			}
		}
	}
}
