/*
 * Declares the managed view of a COM time-survey component and of its ChangeRilRight notification.
 * Calls on the dual interfaces go straight to the COM object through the runtime. Strings travel
 * as BSTRs, ref parameters are copied back to the caller, and omitted optional arguments are
 * filled in from the attributes. Some calls return further COM objects, such as the errors
 * collection, which foreach can walk, and the details object reached through the survey object.
 * For the event, the provider finds the connection point on the component and advises one sink per
 * subscribed handler. It releases the point when the last handler is removed or on Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices.ComTypes;
namespace ConceptComTimeSurvey
{
    /// <summary>
    /// Outgoing dispatch interface that the component calls on subscribers; its GUID is the key
    /// used to find the connection point.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    [Guid("5CB0128A-EBC9-4E07-A988-1C44B2D801A6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __cptTimeSurveyQty
    {
        /// <summary>
        /// PreserveSig keeps the method's HRESULT as it is instead of turning a failure into an
        /// exception. The sink helper below is the only implementation of this member shown here.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangeRilRight();
    }
    /// <summary>
    /// The enum has no named members, so every value passed for it is a cast integer. A field or
    /// default of this type is 0.
    /// </summary>
    public enum xn_eTimeSurveyProductionSheets
    {
    }
    /// <summary>
    /// eRollBackOnError is the only member and so has the value 0. It is the default for each
    /// iRollBack parameter below.
    /// </summary>
    public enum xn_eWriteAndCheckRollBacks
    {
        eRollBackOnError
    }
    /// <summary>
    /// eSurveyModeProduction, value 0, is the sole member and the default for
    /// IsProductionSheetSurveyable's mode.
    /// </summary>
    public enum xn_eTimeSurveyModes
    {
        eSurveyModeProduction
    }
    /// <summary>
    /// ComConversionLoss marks that some type-library information could not be expressed when the
    /// interface was imported. The dual flag lets the runtime call members through the vtable in
    /// declared order, so the members must not be reordered.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    [Guid("C7EB4342-F050-4F9F-99A3-29FFA16CAF45")]
    [ComConversionLoss]
    public interface _cptTimeSurvey
    {
        /// <summary>
        /// SpecialName with the get_ prefix makes this the getter of an indexed COM property, which
        /// C# exposes as a plain method taking the index.
        /// </summary>
        [SpecialName, DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TimeError([In] int lIndex);
        /// <summary>
        /// Each method here is InternalCall with a Runtime body, so there is no managed code and
        /// the runtime forwards the call to the COM object. Failing HRESULTs surface as exceptions.
        /// </summary>
        [DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int NewSession([In, MarshalAs(UnmanagedType.BStr)] string sFirm, [In, MarshalAs(UnmanagedType.BStr)] string sUser);
        /// <summary>
        /// The session id is a plain int. Nothing on the managed side checks that it came from
        /// NewSession.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809350)]
        int NewSurvey([In] int lSessionId, [In, MarshalAs(UnmanagedType.BStr)] string sCause);
        /// <summary>
        /// The string result is a BSTR converted to a managed string on return.
        /// </summary>
        [DispId(1610809351), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetParam([In] int lSurveyId, [In, MarshalAs(UnmanagedType.BStr)] string sCode);
        /// <summary>
        /// sUser is marshaled in and out, so the caller's variable can be replaced by the
        /// component. When bRefreshOnly is omitted, C# passes false, because Optional without a
        /// default supplies default(bool).
        /// </summary>
        [DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SetParam([In] int lSurveyId, [In, MarshalAs(UnmanagedType.BStr)] string sCode, [In, MarshalAs(UnmanagedType.BStr)] string sValue, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sUser, [In, Optional] bool bRefreshOnly);
        /// <summary>
        /// Omitting lCheck sends 0.
        /// </summary>
        [DispId(1610809353), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CheckSurvey([In] int lSurveyId, [In] int lCheck=0);
        /// <summary>
        /// DateTimeConstant supplies the default for dtForcedDateTime, since C# cannot write a
        /// DateTime literal as a parameter default. Omitting sForcedTerminalName passes an empty
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809354)]
        int WriteSurvey([In] int lSurveyId, [In, Optional, DefaultParameterValue(0)] int lCheck, [In, Optional, DateTimeConstant(599264352000000000L)] DateTime dtForcedDateTime, [In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string sForcedTerminalName);
        /// <summary>
        /// C# lets the ref argument bUser be left out because the interface is ComImport. The
        /// compiler then passes a temporary that starts at false, and whatever the component writes
        /// to it is dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809356)]
        int AutomateSurvey([In] int lSurveyId, [In, Optional, DefaultParameterValue(false)] bool bForce, [In, Out, Optional, DefaultParameterValue(false)] ref bool bUser);
        /// <summary>
        /// Its DispId only needs to be unique within this interface. The same number on another
        /// interface does not clash.
        /// </summary>
        [DispId(1610809357), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int DeautomateSurvey([In] int lSurveyId);
        /// <summary>
        /// lRilTempId is in/out, so the value the caller passes in may come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809358)]
        bool FinalizeSurvey([In] int lSurveyId, [In, Out] ref int lRilTempId, [In] bool bIstantBalance=false);
        /// <summary>
        /// The result is marshaled as an interface pointer to the errors collection. An omitted
        /// lNestingID is sent as 0, and sListinoVen defaults to an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809359)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        cptTimeSurveyErrs CheckSeq_Time([In] int lProdSheetId, [In] xn_eTimeSurveyProductionSheets iProdSheetType, [In, MarshalAs(UnmanagedType.BStr)] string sFirm, [In, Optional] int lNestingID, [In] bool bUseBalanceServer=false, [In] bool bUpdateLavorazioni=true, [In] bool bUpdateComponent=true, [In] bool bUpdatePrezzi=true, [In] bool bUpdateCosti=true, [In] bool bIgnoraLavEsterne=false, [In, MarshalAs(UnmanagedType.BStr)] string sListinoVen="");
        /// <summary>
        /// Both dates default to the same DateTimeConstant tick value when omitted. sEmployee
        /// defaults to an empty string.
        /// </summary>
        [DispId(1610809360), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        cptTimeSurveyErrs CheckSeq_Presence([In, MarshalAs(UnmanagedType.BStr)] string sFirm, [In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string sEmployee, [In, Optional, DateTimeConstant(599264352000000000L)] DateTime dateStart, [In, Optional, DateTimeConstant(599264352000000000L)] DateTime dateEnd);
        /// <summary>
        /// The survey object is passed by reference in both directions, so after the call the
        /// caller's variable may point to a different COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809361)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        cptTimeSurveyErrs WriteAndCheck_Time([In, Out, MarshalAsAttribute(UnmanagedType.Interface)] ref cptTimeSurveyObj objSurveyObject, [In] xn_eWriteAndCheckRollBacks iRollBack=xn_eWriteAndCheckRollBacks.eRollBackOnError);
        /// <summary>
        /// This uses the same by-ref object and rollback default as WriteAndCheck_Time, but it
        /// returns an int instead of an errors collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809363)]
        int WriteAndCheck_Operation([In, Out, MarshalAsAttribute(UnmanagedType.Interface)] ref cptTimeSurveyObj objSurveyObject, [In] xn_eWriteAndCheckRollBacks iRollBack=xn_eWriteAndCheckRollBacks.eRollBackOnError);
        /// <summary>
        /// objRecords is marshaled as IDispatch and in/out, so the reference the caller holds may
        /// be swapped. bUseBalanceServer sends false when omitted.
        /// </summary>
        [DispId(1610809364), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        cptTimeSurveyErrs DeleteAndCheck_Time([In, Out, MarshalAsAttribute(UnmanagedType.IDispatch)] ref object objRecords, [In] int lSurveyId, [In, Optional] bool bUseBalanceServer, [In] xn_eWriteAndCheckRollBacks iRollBack=xn_eWriteAndCheckRollBacks.eRollBackOnError);
        /// <summary>
        /// This has the longest optional tail. Omitted ints go as 0, the string sJustification is
        /// left to the runtime's handling of Optional, and both check dates use the
        /// DateTimeConstant default.
        /// </summary>
        [DispId(1610809367), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        cptTimeSurveyErrs WriteAndCheck_Presence([In, Out, MarshalAsAttribute(UnmanagedType.IDispatch)] ref object objRecords, [In, MarshalAs(UnmanagedType.BStr)] string sEmployee, [In, MarshalAs(UnmanagedType.BStr)] string sCause, [In] DateTime dateSurvey, [In, Optional, DefaultParameterValue(xn_eWriteAndCheckRollBacks.eRollBackOnError)] xn_eWriteAndCheckRollBacks iRollBack, [In, Optional] int lID, [In, Optional] int lSeconds, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sJustification, [In, Optional, DateTimeConstant(599264352000000000L)] DateTime dateCheckStart, [In, Optional, DateTimeConstant(599264352000000000L)] DateTime dateCheckEnd);
        /// <summary>
        /// Only sWhere is required besides the records object. The rollback mode defaults to
        /// eRollBackOnError.
        /// </summary>
        [DispId(1610809368), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int DeleteAndCheck_Presence([In, Out, MarshalAsAttribute(UnmanagedType.IDispatch)] ref object objRecords, [In, MarshalAs(UnmanagedType.BStr)] string sWhere, [In] xn_eWriteAndCheckRollBacks iRollBack=xn_eWriteAndCheckRollBacks.eRollBackOnError);
        /// <summary>
        /// The method has no return value, so a failure reaches the caller only as an exception.
        /// bRebuildAll defaults to false.
        /// </summary>
        [DispId(1610809369), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UpdateTimeSheet([In, MarshalAs(UnmanagedType.BStr)] string sFirm, [In, MarshalAs(UnmanagedType.BStr)] string sEmployee, [In, Optional, DateTimeConstant(599264352000000000L)] DateTime dtStart, [In, Optional, DateTimeConstant(599264352000000000L)] DateTime dtEnd, [In] bool bRebuildAll=false);
        /// <summary>
        /// lNestingID and bNestingExist are optional by-ref outputs. When they are omitted, the
        /// compiler's temporaries start at 0 and false and their results are discarded.
        /// </summary>
        [DispId(1610809370), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string IsProductionSheetSurveyable([In] int lProductionSheetId, [In] xn_eTimeSurveyProductionSheets iProductionSheetType, [In, MarshalAs(UnmanagedType.BStr)] string sFirm, [In, Optional, DefaultParameterValue(false)] bool bCheckQuantity, [In, Out, Optional] ref int lNestingID, [In, Out, Optional] ref bool bNestingExist, [In] xn_eTimeSurveyModes iProductionSheetMode=xn_eTimeSurveyModes.eSurveyModeProduction);
        /// <summary>
        /// Omitting sSheetCode sends an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809371)]
        bool ExportCamSheets([In, MarshalAs(UnmanagedType.BStr)] string sFirm, [In, MarshalAs(UnmanagedType.BStr)] string sSheetCode="");
        /// <summary>
        /// bAddSpaces is by reference with a default of true. The component can change the caller's
        /// flag, but only when a variable is actually passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809385)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTable([In, MarshalAs(UnmanagedType.BStr)] string sTable, [In, MarshalAs(UnmanagedType.BStr)] string sFirm, [In, Out, Optional, DefaultParameterValue(true)] ref bool bAddSpaces);
    }
    /// <summary>
    /// The get and set of Details share DispId 1745027072 because they are the two accessors of one
    /// COM property.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    [Guid("F66E4C6B-0189-465F-9E47-D0FF234F0CAD")]
    public interface _cptTimeSurveyObj
    {
        /// <summary>
        /// This is an indexed property getter like get_TimeError. The int is the index and the
        /// result is a BSTR.
        /// </summary>
        [SpecialName, DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_RuleKey([In] int lIndex);
        /// <summary>
        /// It returns the details collection interface for this survey object.
        /// </summary>
        [DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        cptTimeSurveyDets get_Details();
        /// <summary>
        /// The setter takes its value by reference, so the component can replace the caller's
        /// reference while storing it.
        /// </summary>
        [SpecialName, DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Details([In, Out, MarshalAs(UnmanagedType.Interface)] ref cptTimeSurveyDets p0);
        /// <summary>
        /// It takes no arguments. Its DispId equals DeautomateSurvey's, which is fine because
        /// DispIds are scoped per interface.
        /// </summary>
        [DispId(1610809357), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ResetSurveyID();
    }
    /// <summary>
    /// It repeats the GUID of _cptTimeSurveyObj and adds nothing. A cast to either name asks the
    /// COM object for the same IID, and all members come through inheritance.
    /// </summary>
    [ComImport]
    [Guid("F66E4C6B-0189-465F-9E47-D0FF234F0CAD")]
    public interface cptTimeSurveyObj : _cptTimeSurveyObj
    {
    }
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    [Guid("05D9EF47-93D8-4CD5-AFAF-98275D3778FE")]
    public interface _cptTimeSurveyErrs : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard automation NewEnum member; the custom marshaler turns the
        /// returned IEnumVARIANT into an IEnumerator so foreach works on the errors collection.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        #pragma warning disable 108,114
        new IEnumerator GetEnumerator();
        #pragma warning restore 108,114
    }
    /// <summary>
    /// This is the same IID as _cptTimeSurveyErrs, and it is the type the survey methods return.
    /// </summary>
    [ComImport]
    [Guid("05D9EF47-93D8-4CD5-AFAF-98275D3778FE")]
    public interface cptTimeSurveyErrs : _cptTimeSurveyErrs
    {
    }
    /// <summary>
    /// It exposes only ResetSurveyID for a single detail. No collection interface here returns it.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    [Guid("BFD10827-4570-45AC-A819-2DAF85CC08DF")]
    public interface _cptTimeSurveyDet
    {
        [DispId(1610809355), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ResetSurveyID();
    }
    /// <summary>
    /// This is the detail collection returned by the survey object's Details property.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    [Guid("96532072-CFC2-48A2-977C-DE9EFCDFE5D3")]
    public interface _cptTimeSurveyDets
    {
        /// <summary>
        /// The connection is passed by reference, so the caller's variable may be replaced. An
        /// omitted lSurveyId sends 0.
        /// </summary>
        [DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Initialize([In, Out, MarshalAsAttribute(UnmanagedType.Interface)] ref ZenrorioComDatabase.xnConnection objConnection, [In, MarshalAs(UnmanagedType.BStr)] string sFirm, [In] int lProdSheet, [In] xn_eTimeSurveyProductionSheets iProdSheetType, [In, Optional] int lSurveyId);
        /// <summary>
        /// Omitting bRestoreChildren passes true.
        /// </summary>
        [DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RestoreOriginalQuantities([In] bool bRestoreChildren=true);
    }
    /// <summary>
    /// It shares the IID of _cptTimeSurveyDets, so the two names are interchangeable for casts.
    /// </summary>
    [ComImport]
    [Guid("96532072-CFC2-48A2-977C-DE9EFCDFE5D3")]
    public interface cptTimeSurveyDets : _cptTimeSurveyDets
    {
    }
    /// <summary>
    /// This is an incoming interface with its own GUID. It is distinct from the outgoing
    /// __cptTimeSurveyQty event interface.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    [Guid("83D79B85-B41C-4F8C-8E15-4E4E836B264A")]
    public interface _cptTimeSurveyQty
    {
        [DispId(1610809354), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RestoreOriginal();
    }
    /// <summary>
    /// The handler takes no arguments, matching ChangeRilRight. ComVisible false keeps it out of
    /// what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void __cptTimeSurveyQty_ChangeRilRightEventHandler();
    /// <summary>
    /// The events object of the component: the caller's runtime reads ComEventInterface to find the
    /// provider that maps ChangeRilRight onto the __cptTimeSurveyQty connection point.
    /// </summary>
    [ComEventInterface(typeof(__cptTimeSurveyQty), typeof(__cptTimeSurveyQty_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __cptTimeSurveyQty_Event
    {
        /// <summary>
        /// Using += or -= on this event through the events interface runs the provider's
        /// add_ChangeRilRight or remove_ChangeRilRight.
        /// </summary>
        event __cptTimeSurveyQty_ChangeRilRightEventHandler ChangeRilRight;
    }
    /// <summary>
    /// ClassInterface None gives COM no generated class interface, so the component reaches the
    /// sink only through __cptTimeSurveyQty.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __cptTimeSurveyQty_SinkHelper : __cptTimeSurveyQty
    {
        /// <summary>
        /// Advise writes this field through its out parameter, and remove or Dispose later passes
        /// it to Unadvise. It stays 0 until the sink is advised.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The provider assigns this delegate after Advise. Each sink holds exactly one handler.
        /// </summary>
        public __cptTimeSurveyQty_ChangeRilRightEventHandler m_ChangeRilRightDelegate;
        public void ChangeRilRight()
        {
            // The delegate can be null while the sink is being set up, so a callback then is
            // ignored instead of throwing.
            if (this.m_ChangeRilRightDelegate != null)
                this.m_ChangeRilRightDelegate();
        }
        /// <summary>
        /// The constructor is internal, so only this assembly can create sinks. The provider
        /// creates one for each subscription.
        /// </summary>
        internal __cptTimeSurveyQty_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangeRilRightDelegate = null;
        }
    }
    /// <summary>
    /// Maps the ChangeRilRight event onto COM connection points by advising one sink per handler on
    /// the component's container.
    /// </summary>
    internal sealed class __cptTimeSurveyQty_EventProvider : __cptTimeSurveyQty_Event, IDisposable
    {
        /// <summary>
        /// It is set once in the constructor and kept for the provider's lifetime. That is why Init
        /// can run again after every disconnect.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// It holds sinks in subscription order. It is null whenever m_ConnectionPoint is null,
        /// since both are set and cleared together.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// It stays null until the first subscription. A null value is the signal that add uses to
        /// call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            // FindConnectionPoint looks the outgoing interface up by IID, the GUID on
            // __cptTimeSurveyQty.
            Guid eventGuid = typeof(__cptTimeSurveyQty).GUID;
            // The ComTypes declaration does not preserve signatures, so a container without this
            // connection point makes the call throw. The exception then leaves add_ChangeRilRight
            // before any sink is created.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventGuid, out this.m_ConnectionPoint);
            // The list is created only after the lookup succeeds, so the two fields become
            // non-null together.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        public void add_ChangeRilRight(__cptTimeSurveyQty_ChangeRilRightEventHandler handler)
        {
            // Add and remove lock on the provider instance, so the sink list, the connection point
            // and their lazy setup and teardown change under one lock.
            Monitor.Enter(this);
            try
            {
                // The connection point is resolved lazily on the first subscription and again
                // after the last one is removed, since removal nulls both the point and the sink
                // list.
                if (this.m_ConnectionPoint == null)
                    this.Init();
                // Adding the same handler again still creates a new sink and a new Advise cookie.
                // For example, two adds of handler H give two list entries, and H runs twice per
                // notification.
                __cptTimeSurveyQty_SinkHelper sinkHelper = new __cptTimeSurveyQty_SinkHelper();
                // Advise runs before the delegate is set, so a notification arriving in between
                // reaches a sink with a null delegate; ChangeRilRight checks for null for that
                // reason.
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_ChangeRilRightDelegate = handler;
                // The sink is listed only after Advise returns. If Advise throws, the sink is
                // never tracked and the lists stay as they were.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Example with list [A, B] and count 2: removing B matches at i = 1, unadvises B's cookie,
        /// and keeps the point because count is above 1. Removing A then sees count 1 and releases
        /// the point.
        /// </summary>
        public void remove_ChangeRilRight(__cptTimeSurveyQty_ChangeRilRightEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // The list is null before any handler is added and after the last one is removed;
                // removing then does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is read once before the loop; safe only because the loop breaks
                    // right after the single RemoveAt, so indices past the removed item are never
                    // visited.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __cptTimeSurveyQty_SinkHelper sinkHelper = (__cptTimeSurveyQty_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Only the first sink whose delegate equals the handler is removed, so a
                        // handler added twice must be removed twice, each removal dropping one
                        // Advise cookie.
                        if (sinkHelper.m_ChangeRilRightDelegate != null && sinkHelper.m_ChangeRilRightDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Count was taken before removal, so a value of 1 means the list is
                            // now empty; the connection point is then released and nulled so the
                            // next add calls Init again and reconnects.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// This explicit implementation only forwards to the public methods, so both routes share
        /// the same lock and list.
        /// </summary>
        event __cptTimeSurveyQty_ChangeRilRightEventHandler __cptTimeSurveyQty_Event.ChangeRilRight
        {
            add { this.add_ChangeRilRight(value); }
            remove { this.remove_ChangeRilRight(value); }
        }
        /// <summary>
        /// The argument must implement IConnectionPointContainer; otherwise the cast throws here,
        /// at construction.
        /// </summary>
        public __cptTimeSurveyQty_EventProvider(object pointContainer)
        {
            // The container reference is stored without an AddRef or release in this class.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
        }
        /// <summary>
        /// Calling Dispose a second time finds m_ConnectionPoint null and does nothing. A later add
        /// would call Init and reconnect through the container that is still held.
        /// </summary>
        public void Dispose()
        {
            // Dispose unadvises every sink still listed and releases the connection point, as
            // remove_ChangeRilRight does when the last handler goes.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    // The list is never null here, because the point and the list are non-null
                    // together.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                        this.m_ConnectionPoint.Unadvise(((__cptTimeSurveyQty_SinkHelper)this.m_aEventSinkHelpers[i]).m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
            // This runs after the lock is released and whether or not anything was connected.
            GC.SuppressFinalize(this);
        }
    }
}
