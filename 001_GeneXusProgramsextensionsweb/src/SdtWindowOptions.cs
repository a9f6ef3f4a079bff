/*
 * Models a browser window's settings as a root type with three groups, and makes them serializable
 * to XML, SOAP and JSON. The groups are appearance (size strings and chrome flags), position (top
 * and left strings plus a custom-position flag) and an advanced history-copy flag. The root's
 * getters create a missing group on first read, so a read never returns null. Every property
 * setter reports the changed member through SetDirty. Each data type has a REST wrapper that
 * exposes the same members under a data contract. A wrapper holds no values of its own and
 * forwards every read and write to the instance it wraps.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Web.SessionState;
using GeneXus.Exceptions;
using GeneXus.Application;

using GeneXus;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;



namespace GeneXus.Programs.extensions.web {
	[XmlRoot(ElementName="WindowOptions")]
	[XmlType(TypeName="WindowOptions" , Namespace="WebInterop" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtWindowOptions : GxUserType {
		/// <summary>
		/// Shared by all instances and created empty on the first JsonMap call. No code in this
		/// class adds entries to it, so a lookup with any non-null key yields null.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Stays null until gxTpr_Appearance is first read or assigned. The IsNull and SetNull
		/// helpers work on this field directly, so they can tell an absent group from one holding
		/// defaults.
		/// </summary>
		protected SdtWindowOptions_Appearance gxTv_SdtWindowOptions_Appearance = null ;
		protected SdtWindowOptions_Position gxTv_SdtWindowOptions_Position = null ;
		protected SdtWindowOptions_Advanced gxTv_SdtWindowOptions_Advanced = null ;
		public SdtWindowOptions()
		{
		}

		/// <summary>
		/// The context must be stored before any group is read, because the lazy getters pass it to
		/// each child they create. The initialize call does nothing for the root.
		/// </summary>
		public SdtWindowOptions(IGxContext context)
		{
			this.context = context;
			initialize();
		}

#region JsonMapper
		public override string JsonMap(string value) 
		{
			// Created on demand rather than at type load; the table stays empty afterwards.
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		}
#endregion

		/// <summary>
		/// Always passes true, but the two-argument form below never reads includeState, so both
		/// overloads write the same properties.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			// Passes the backing fields rather than the getters. A group that was never read, or
			// was cleared, is handed over as null instead of being created as a side effect of
			// serialization.
			AddObjectProperty("Appearance", gxTv_SdtWindowOptions_Appearance, false);

			AddObjectProperty("Position", gxTv_SdtWindowOptions_Position, false);

			AddObjectProperty("Advanced", gxTv_SdtWindowOptions_Advanced, false);
		return;
		}

		[SoapElement(ElementName="Appearance" )]
		[XmlElement(ElementName="Appearance" )]
		public SdtWindowOptions_Appearance gxTpr_Appearance 
		{
			get { 
				// Lazy creation with the instance's current context. The first read of Appearance
				// on a context-built root returns a group whose Resizable, ShowMenuBar and
				// ShowToolBar flags are true.
				if ( gxTv_SdtWindowOptions_Appearance == null )
				{
					gxTv_SdtWindowOptions_Appearance = new SdtWindowOptions_Appearance(context);
				}
				return gxTv_SdtWindowOptions_Appearance ; 
			}
			set { 
				gxTv_SdtWindowOptions_Appearance = value;
				// Storing null here is allowed, but the next read of the getter replaces it with a
				// new default group.
				SetDirty("Appearance");
			}
		}

		/// <summary>
		/// Unlike the setter, this does not call SetDirty. The next read of gxTpr_Appearance
		/// creates a fresh default group.
		/// </summary>
		public void gxTv_SdtWindowOptions_Appearance_SetNull()
		{
			gxTv_SdtWindowOptions_Appearance = null;
			return;
		}

		public bool gxTv_SdtWindowOptions_Appearance_IsNull()
		{
			// Reads the field, not the getter, so asking the question never creates the group.
			if (gxTv_SdtWindowOptions_Appearance == null)
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="Position" )]
		[XmlElement(ElementName="Position" )]
		public SdtWindowOptions_Position gxTpr_Position 
		{
			get { 
				if ( gxTv_SdtWindowOptions_Position == null )
				{
					// Same lazy pattern as Appearance; a fresh Position has empty Top and Left
					// strings and CustomPosition false.
					gxTv_SdtWindowOptions_Position = new SdtWindowOptions_Position(context);
				}
				return gxTv_SdtWindowOptions_Position ; 
			}
			set { 
				gxTv_SdtWindowOptions_Position = value;
				SetDirty("Position");
			}
		}

		public void gxTv_SdtWindowOptions_Position_SetNull()
		{
			// Clears without SetDirty; the group is recreated on the next read of gxTpr_Position.
			gxTv_SdtWindowOptions_Position = null;
			return;
		}

		public bool gxTv_SdtWindowOptions_Position_IsNull()
		{
			if (gxTv_SdtWindowOptions_Position == null)
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="Advanced" )]
		[XmlElement(ElementName="Advanced" )]
		public SdtWindowOptions_Advanced gxTpr_Advanced 
		{
			get { 
				if ( gxTv_SdtWindowOptions_Advanced == null )
				{
					// A fresh Advanced group has CopyHistory false.
					gxTv_SdtWindowOptions_Advanced = new SdtWindowOptions_Advanced(context);
				}
				return gxTv_SdtWindowOptions_Advanced ; 
			}
			set { 
				gxTv_SdtWindowOptions_Advanced = value;
				SetDirty("Advanced");
			}
		}

		public void gxTv_SdtWindowOptions_Advanced_SetNull()
		{
			// Clears without SetDirty; the group is recreated on the next read of gxTpr_Advanced.
			gxTv_SdtWindowOptions_Advanced = null;
			return;
		}

		public bool gxTv_SdtWindowOptions_Advanced_IsNull()
		{
			if (gxTv_SdtWindowOptions_Advanced == null)
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// The root has no scalar members to default. Its groups are created by the getters, not
		/// here.
		/// </summary>
		public void initialize( )
		{
			return  ;
		}

	}
	/// <summary>
	/// Data-contract wrapper for REST. The Order values fix member order as Appearance, Position,
	/// Advanced. IRequiresSessionState marks the type for ASP.NET read-write session state.
	/// </summary>
	[DataContract(Name="WindowOptions", Namespace="WebInterop")]
	public class SdtWindowOptions_RESTInterface : GxGenericCollectionItem<SdtWindowOptions>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtWindowOptions_RESTInterface( ) : base()
		{	
		}

		public SdtWindowOptions_RESTInterface( SdtWindowOptions psdt ) : base(psdt)
		{	
		}

		[DataMember(Name="Appearance", Order=0)]
		public SdtWindowOptions_Appearance_RESTInterface gxTpr_Appearance
		{
			get { 
				// Builds a new wrapper on every read. Because the root getter creates missing
				// groups, serializing this wrapper fills in all three groups on the wrapped root.
				return new SdtWindowOptions_Appearance_RESTInterface(sdt.gxTpr_Appearance);
			}

			set { 
				// Stores the incoming wrapper's instance by reference, so the root and that
				// wrapper share one group. A null value throws NullReferenceException when
				// value.sdt is read.
				sdt.gxTpr_Appearance = value.sdt;
			}
		}

		[DataMember(Name="Position", Order=1)]
		public SdtWindowOptions_Position_RESTInterface gxTpr_Position
		{
			get { 
				return new SdtWindowOptions_Position_RESTInterface(sdt.gxTpr_Position);
			}

			set { 
				sdt.gxTpr_Position = value.sdt;
			}
		}

		[DataMember(Name="Advanced", Order=2)]
		public SdtWindowOptions_Advanced_RESTInterface gxTpr_Advanced
		{
			get { 
				return new SdtWindowOptions_Advanced_RESTInterface(sdt.gxTpr_Advanced);
			}

			set { 
				sdt.gxTpr_Advanced = value.sdt;
			}
		}

		public SdtWindowOptions sdt
		{
			get { 
				// Typed view over the base class's Sdt holder. Every wrapper property below reads
				// or writes through it.
				return (SdtWindowOptions)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so the wrapped instance would be null
		/// when member setters start and every setter would fail. This hook runs first and supplies
		/// one. The new root is built without a context.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtWindowOptions() ;
			}
		}
	}
	[XmlRoot(ElementName="WindowOptions.Appearance")]
	[XmlType(TypeName="WindowOptions.Appearance" , Namespace="WebInterop" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtWindowOptions_Appearance : GxUserType {
		/// <summary>
		/// Shared, created empty on first lookup, and never filled in this class.
		/// </summary>
		private static Hashtable mapper;
		protected string gxTv_SdtWindowOptions_Appearance_Width;
		protected string gxTv_SdtWindowOptions_Appearance_Height;
		/// <summary>
		/// Resizable, ShowMenuBar and ShowToolBar default to true only through initialize;
		/// FullScreen, HideScrollBars and FitToScreen default to false everywhere.
		/// </summary>
		protected bool gxTv_SdtWindowOptions_Appearance_Resizable;
		protected bool gxTv_SdtWindowOptions_Appearance_Fullscreen;
		protected bool gxTv_SdtWindowOptions_Appearance_Showmenubar;
		protected bool gxTv_SdtWindowOptions_Appearance_Showtoolbar;
		protected bool gxTv_SdtWindowOptions_Appearance_Hidescrollbars;
		protected bool gxTv_SdtWindowOptions_Appearance_Fittoscreen;
		/// <summary>
		/// Without a context, only the two strings are set and all six flags stay false. For
		/// example, a REST body that omits Resizable yields false. In contrast, reading
		/// gxTpr_Appearance on a context-built root yields true.
		/// </summary>
		public SdtWindowOptions_Appearance()
		{
			gxTv_SdtWindowOptions_Appearance_Width = "";
			gxTv_SdtWindowOptions_Appearance_Height = "";
		}

		public SdtWindowOptions_Appearance(IGxContext context)
		{
			this.context = context;
			initialize();
		}

#region JsonMapper
		/// <summary>
		/// Always returns null for a non-null key, since the table stays empty.
		/// </summary>
		public override string JsonMap(string value) 
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		}
#endregion

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			// Serialized names use the mixed casing (FullScreen, ShowMenuBar). The setters below
			// pass the member casing (Fullscreen, Showmenubar) to SetDirty. When adding a member,
			// keep each list consistent with its own pattern.
			AddObjectProperty("Width", gxTv_SdtWindowOptions_Appearance_Width, false);

			AddObjectProperty("Height", gxTv_SdtWindowOptions_Appearance_Height, false);

			AddObjectProperty("Resizable", gxTv_SdtWindowOptions_Appearance_Resizable, false);

			AddObjectProperty("FullScreen", gxTv_SdtWindowOptions_Appearance_Fullscreen, false);

			AddObjectProperty("ShowMenuBar", gxTv_SdtWindowOptions_Appearance_Showmenubar, false);

			AddObjectProperty("ShowToolBar", gxTv_SdtWindowOptions_Appearance_Showtoolbar, false);

			AddObjectProperty("HideScrollBars", gxTv_SdtWindowOptions_Appearance_Hidescrollbars, false);

			AddObjectProperty("FitToScreen", gxTv_SdtWindowOptions_Appearance_Fittoscreen, false);
		return;
		}

		[SoapElement(ElementName="Width" )]
		[XmlElement(ElementName="Width"   )]
		public string gxTpr_Width 
		{
			// Width and Height are kept as free text. Nothing here parses them or checks a unit,
			// so "800px" and "80%" are stored unchanged.
			get { 
				return gxTv_SdtWindowOptions_Appearance_Width; 
			}
			set { 
				gxTv_SdtWindowOptions_Appearance_Width = value;
				SetDirty("Width");
			}
		}

		[SoapElement(ElementName="Height" )]
		[XmlElement(ElementName="Height"   )]
		public string gxTpr_Height 
		{
			get { 
				return gxTv_SdtWindowOptions_Appearance_Height; 
			}
			set { 
				gxTv_SdtWindowOptions_Appearance_Height = value;
				SetDirty("Height");
			}
		}

		[SoapElement(ElementName="Resizable" )]
		[XmlElement(ElementName="Resizable"   )]
		public bool gxTpr_Resizable 
		{
			get { 
				return gxTv_SdtWindowOptions_Appearance_Resizable; 
			}
			set { 
				gxTv_SdtWindowOptions_Appearance_Resizable = value;
				// Every setter marks its member dirty, even when the new value equals the old one.
				SetDirty("Resizable");
			}
		}

		[SoapElement(ElementName="FullScreen" )]
		[XmlElement(ElementName="FullScreen"   )]
		public bool gxTpr_Fullscreen 
		{
			get { 
				return gxTv_SdtWindowOptions_Appearance_Fullscreen; 
			}
			set { 
				gxTv_SdtWindowOptions_Appearance_Fullscreen = value;
				SetDirty("Fullscreen");
			}
		}

		[SoapElement(ElementName="ShowMenuBar" )]
		[XmlElement(ElementName="ShowMenuBar"   )]
		public bool gxTpr_Showmenubar 
		{
			get { 
				return gxTv_SdtWindowOptions_Appearance_Showmenubar; 
			}
			set { 
				gxTv_SdtWindowOptions_Appearance_Showmenubar = value;
				SetDirty("Showmenubar");
			}
		}

		[SoapElement(ElementName="ShowToolBar" )]
		[XmlElement(ElementName="ShowToolBar"   )]
		public bool gxTpr_Showtoolbar 
		{
			get { 
				return gxTv_SdtWindowOptions_Appearance_Showtoolbar; 
			}
			set { 
				gxTv_SdtWindowOptions_Appearance_Showtoolbar = value;
				SetDirty("Showtoolbar");
			}
		}

		[SoapElement(ElementName="HideScrollBars" )]
		[XmlElement(ElementName="HideScrollBars"   )]
		public bool gxTpr_Hidescrollbars 
		{
			get { 
				return gxTv_SdtWindowOptions_Appearance_Hidescrollbars; 
			}
			set { 
				gxTv_SdtWindowOptions_Appearance_Hidescrollbars = value;
				SetDirty("Hidescrollbars");
			}
		}

		[SoapElement(ElementName="FitToScreen" )]
		[XmlElement(ElementName="FitToScreen"   )]
		public bool gxTpr_Fittoscreen 
		{
			get { 
				return gxTv_SdtWindowOptions_Appearance_Fittoscreen; 
			}
			set { 
				gxTv_SdtWindowOptions_Appearance_Fittoscreen = value;
				SetDirty("Fittoscreen");
			}
		}

		/// <summary>
		/// Called only from the context constructor. Here the three chrome flags become true; a
		/// null context still runs this, since the context is stored but not inspected.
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

	}
	[DataContract(Name="WindowOptions.Appearance", Namespace="WebInterop")]
	public class SdtWindowOptions_Appearance_RESTInterface : GxGenericCollectionItem<SdtWindowOptions_Appearance>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtWindowOptions_Appearance_RESTInterface( ) : base()
		{	
		}

		public SdtWindowOptions_Appearance_RESTInterface( SdtWindowOptions_Appearance psdt ) : base(psdt)
		{	
		}

		[DataMember(Name="Width", Order=0)]
		public  string gxTpr_Width
		{
			get { 
				// Trailing spaces are removed on read only. A Width of "600  " comes back as "600"
				// through this wrapper, while the wrapped instance keeps the spaces.
				return StringUtil.RTrim( sdt.gxTpr_Width);
			}

			set { 
				// Writes are not trimmed, and each one marks Width dirty on the wrapped group.
				sdt.gxTpr_Width = value;
			}
		}

		[DataMember(Name="Height", Order=1)]
		public  string gxTpr_Height
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Height);
			}

			set { 
				sdt.gxTpr_Height = value;
			}
		}

		[DataMember(Name="Resizable", Order=2)]
		public bool gxTpr_Resizable
		{
			get { 
				// Boolean members forward without conversion; a fresh wrapper target built by
				// checkSdt reads false here.
				return sdt.gxTpr_Resizable;
			}

			set { 
				sdt.gxTpr_Resizable = value;
			}
		}

		[DataMember(Name="FullScreen", Order=3)]
		public bool gxTpr_Fullscreen
		{
			get { 
				return sdt.gxTpr_Fullscreen;
			}

			set { 
				sdt.gxTpr_Fullscreen = value;
			}
		}

		[DataMember(Name="ShowMenuBar", Order=4)]
		public bool gxTpr_Showmenubar
		{
			get { 
				return sdt.gxTpr_Showmenubar;
			}

			set { 
				sdt.gxTpr_Showmenubar = value;
			}
		}

		[DataMember(Name="ShowToolBar", Order=5)]
		public bool gxTpr_Showtoolbar
		{
			get { 
				return sdt.gxTpr_Showtoolbar;
			}

			set { 
				sdt.gxTpr_Showtoolbar = value;
			}
		}

		[DataMember(Name="HideScrollBars", Order=6)]
		public bool gxTpr_Hidescrollbars
		{
			get { 
				return sdt.gxTpr_Hidescrollbars;
			}

			set { 
				sdt.gxTpr_Hidescrollbars = value;
			}
		}

		[DataMember(Name="FitToScreen", Order=7)]
		public bool gxTpr_Fittoscreen
		{
			get { 
				return sdt.gxTpr_Fittoscreen;
			}

			set { 
				sdt.gxTpr_Fittoscreen = value;
			}
		}

		public SdtWindowOptions_Appearance sdt
		{
			get { 
				// Cast of the base holder; every member of this wrapper depends on it.
				return (SdtWindowOptions_Appearance)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Creates the target with the parameterless constructor, so members absent from the body
		/// keep false or empty rather than the initialize defaults.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtWindowOptions_Appearance() ;
			}
		}
	}
	[XmlRoot(ElementName="WindowOptions.Position")]
	[XmlType(TypeName="WindowOptions.Position" , Namespace="WebInterop" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtWindowOptions_Position : GxUserType {
		/// <summary>
		/// Shared, lazily created and empty, as in the other types.
		/// </summary>
		private static Hashtable mapper;
		protected string gxTv_SdtWindowOptions_Position_Top;
		protected string gxTv_SdtWindowOptions_Position_Left;
		protected bool gxTv_SdtWindowOptions_Position_Customposition;
		/// <summary>
		/// Both constructors leave Top and Left empty and CustomPosition false, so for this type
		/// they differ only in the stored context.
		/// </summary>
		public SdtWindowOptions_Position()
		{
			gxTv_SdtWindowOptions_Position_Top = "";
			gxTv_SdtWindowOptions_Position_Left = "";
		}

		public SdtWindowOptions_Position(IGxContext context)
		{
			this.context = context;
			initialize();
		}

#region JsonMapper
		public override string JsonMap(string value) 
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		}
#endregion

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Top", gxTv_SdtWindowOptions_Position_Top, false);

			AddObjectProperty("Left", gxTv_SdtWindowOptions_Position_Left, false);

			// CustomPosition is an independent flag. Nothing here ties Top or Left to it, and
			// empty offsets are serialized alongside a true flag.
			AddObjectProperty("CustomPosition", gxTv_SdtWindowOptions_Position_Customposition, false);
		return;
		}

		[SoapElement(ElementName="Top" )]
		[XmlElement(ElementName="Top"   )]
		public string gxTpr_Top 
		{
			get { 
				return gxTv_SdtWindowOptions_Position_Top; 
			}
			set { 
				gxTv_SdtWindowOptions_Position_Top = value;
				SetDirty("Top");
			}
		}

		[SoapElement(ElementName="Left" )]
		[XmlElement(ElementName="Left"   )]
		public string gxTpr_Left 
		{
			get { 
				return gxTv_SdtWindowOptions_Position_Left; 
			}
			// Left is free text like Top; no numeric check is made.
			set { 
				gxTv_SdtWindowOptions_Position_Left = value;
				SetDirty("Left");
			}
		}

		[SoapElement(ElementName="CustomPosition" )]
		[XmlElement(ElementName="CustomPosition"   )]
		public bool gxTpr_Customposition 
		{
			get { 
				return gxTv_SdtWindowOptions_Position_Customposition; 
			}
			set { 
				gxTv_SdtWindowOptions_Position_Customposition = value;
				SetDirty("Customposition");
			}
		}

		/// <summary>
		/// CustomPosition is not assigned here and keeps its default of false.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtWindowOptions_Position_Top = "";
			gxTv_SdtWindowOptions_Position_Left = "";
			return  ;
		}

	}
	[DataContract(Name="WindowOptions.Position", Namespace="WebInterop")]
	public class SdtWindowOptions_Position_RESTInterface : GxGenericCollectionItem<SdtWindowOptions_Position>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtWindowOptions_Position_RESTInterface( ) : base()
		{	
		}

		public SdtWindowOptions_Position_RESTInterface( SdtWindowOptions_Position psdt ) : base(psdt)
		{	
		}

		[DataMember(Name="Top", Order=0)]
		public  string gxTpr_Top
		{
			get { 
				// Top and Left lose trailing spaces on read through the wrapper only.
				return StringUtil.RTrim( sdt.gxTpr_Top);
			}

			set { 
				sdt.gxTpr_Top = value;
			}
		}

		[DataMember(Name="Left", Order=1)]
		public  string gxTpr_Left
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Left);
			}

			set { 
				sdt.gxTpr_Left = value;
			}
		}

		[DataMember(Name="CustomPosition", Order=2)]
		public bool gxTpr_Customposition
		{
			get { 
				return sdt.gxTpr_Customposition;
			}

			set { 
				sdt.gxTpr_Customposition = value;
			}
		}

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
			// Parameterless construction here gives empty offsets and CustomPosition false before
			// the body's members are applied.
			if ( sdt == null )
			{
				sdt = new SdtWindowOptions_Position() ;
			}
		}
	}
	[XmlRoot(ElementName="WindowOptions.Advanced")]
	[XmlType(TypeName="WindowOptions.Advanced" , Namespace="WebInterop" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtWindowOptions_Advanced : GxUserType {
		/// <summary>
		/// Shared, lazily created and empty, as in the other types.
		/// </summary>
		private static Hashtable mapper;
		protected bool gxTv_SdtWindowOptions_Advanced_Copyhistory;
		/// <summary>
		/// CopyHistory is false from either constructor, so both construction paths agree for this
		/// type, unlike Appearance.
		/// </summary>
		public SdtWindowOptions_Advanced()
		{
		}

		public SdtWindowOptions_Advanced(IGxContext context)
		{
			this.context = context;
			initialize();
		}

#region JsonMapper
		public override string JsonMap(string value) 
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		}
#endregion

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			// This is the only member serialized for this group.
			AddObjectProperty("CopyHistory", gxTv_SdtWindowOptions_Advanced_Copyhistory, false);
		return;
		}

		[SoapElement(ElementName="CopyHistory" )]
		[XmlElement(ElementName="CopyHistory"   )]
		public bool gxTpr_Copyhistory 
		{
			get { 
				return gxTv_SdtWindowOptions_Advanced_Copyhistory; 
			}
			set { 
				gxTv_SdtWindowOptions_Advanced_Copyhistory = value;
				SetDirty("Copyhistory");
			}
		}

		public void initialize( )
		{
			// Sets explicitly the value the field already holds by default.
			gxTv_SdtWindowOptions_Advanced_Copyhistory = false;
			return  ;
		}

	}
	[DataContract(Name="WindowOptions.Advanced", Namespace="WebInterop")]
	public class SdtWindowOptions_Advanced_RESTInterface : GxGenericCollectionItem<SdtWindowOptions_Advanced>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtWindowOptions_Advanced_RESTInterface( ) : base()
		{	
		}

		public SdtWindowOptions_Advanced_RESTInterface( SdtWindowOptions_Advanced psdt ) : base(psdt)
		{	
		}

		[DataMember(Name="CopyHistory", Order=0)]
		public bool gxTpr_Copyhistory
		{
			get { 
				// Forwards straight to the wrapped group; there is no string trimming for
				// booleans.
				return sdt.gxTpr_Copyhistory;
			}

			set { 
				sdt.gxTpr_Copyhistory = value;
			}
		}

		public SdtWindowOptions_Advanced sdt
		{
			get { 
				return (SdtWindowOptions_Advanced)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// Same guard as the other wrappers: it supplies a context-less target before member
			// setters run during data-contract deserialization.
			if ( sdt == null )
			{
				sdt = new SdtWindowOptions_Advanced() ;
			}
		}
	}
}
