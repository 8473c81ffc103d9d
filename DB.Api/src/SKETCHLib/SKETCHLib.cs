/*
 * Declares a managed view of a COM automation library: dispatch interfaces for surfaces, polygons,
 * HVAC loops, sub-loops and components, plus delegate types for events carrying either an int
 * index or nothing. Every interface is marked InterfaceIsIDispatch, so each call goes through
 * IDispatch.Invoke keyed by the member's DispId; the order of members is irrelevant, but each
 * number must match the one the COM object uses. Many members return an untyped object marshaled
 * from an IDispatch pointer, which the caller casts to whichever interface here the returned
 * object supports in order to move on to related objects. TypeIdentifier marks every type for type
 * equivalence, so identical declarations in other assemblies with the same GUID, or the same scope
 * and name, count as one type.
 */
namespace SKETCHLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch interface whose DispIds start at 10, so a call such as GetTilt sends DispId 11 here
    /// but DispId 1 through ISketchDSurface; a caller must use the interface the object actually
    /// implements, because the same name under the wrong interface invokes a different number.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BCCB8331-800F-4115-8C13-9710A713192A")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISketchDComponentBlockSurface {
        
        /// <summary>
        /// The index is passed through unchanged and the short result comes back as is; nothing in
        /// this declaration checks the index range or interprets the returned value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short SelectOpening(int index);
        
        /// <summary>
        /// Returns a raw double with no unit conversion or range normalization applied on the
        /// managed side, so any clamping or conversion is left to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetTilt();
        
        /// <summary>
        /// The IDispatch result arrives as a runtime callable wrapper typed as object; casting it
        /// to an interface performs QueryInterface, and an unsupported interface makes the cast
        /// throw InvalidCastException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetSurfacePolygon();
        
        /// <summary>
        /// Like GetTilt, this passes back the server's double unchanged; the two values are fetched
        /// by separate calls, so they are not read as one atomic snapshot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetAzimuth();
        
        /// <summary>
        /// Same DispId (14) as on no other member of this interface; a double result of the
        /// surface, fetched late-bound like every member here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetArea();
    }

    /// <summary>
    /// Dispatch interface for an HVAC component; it offers navigation to sub-components, parent
    /// sub-loop, parent component and connecting loops, all returned as untyped IDispatch objects
    /// that the caller must cast.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0B3EABEA-441F-4DEC-BB3A-A4FAE93F5EEF")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISketchDHVACComponent {
        
        /// <summary>
        /// On a reference typed as this interface, GetType() binds to this int-returning member and
        /// hides object.GetType; cast the reference to object to get the CLR Type instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetType();
        
        /// <summary>
        /// Read this count before calling GetSubComponentFromIndex and keep indices within it; no
        /// bounds check on index exists in this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetNumberOfSubComponents();
        
        /// <summary>
        /// Each call yields a wrapper for one sub-component; looping over the count from
        /// GetNumberOfSubComponents visits them one call at a time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetSubComponentFromIndex(int index);
        
        /// <summary>
        /// Returns nothing, so a failure can only reach the caller as an exception raised by the
        /// interop layer from the failing Invoke.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void UpdateAttributeData();
        
        /// <summary>
        /// The result is a COM object wrapper; when deterministic release matters,
        /// Marshal.ReleaseComObject frees it instead of waiting for garbage collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetSelectedSubComponent();
        
        /// <summary>
        /// Takes and returns a short; the argument is sent by value and the short result is the
        /// only feedback this call provides.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short SetFanCoilUnitOutdoorAirSupply(short outdoorAirSupply);
        
        /// <summary>
        /// The fan type comes back as a plain int; no enum is declared here, so callers compare raw
        /// numeric codes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetAHUFanType();
        
        /// <summary>
        /// Returns the plenum zone handle as an int, the same type SetPlenumZoneHandle accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetPlenumZoneHandle();
        
        /// <summary>
        /// Writes an int handle; the short return is the call's only result and is not checked
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short SetPlenumZoneHandle(int zoneHandle);
        
        /// <summary>
        /// Void setter taking an int; its counterpart for reading is GetType (DispId 1), which on
        /// this interface hides object.GetType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetType(int type);
        
        /// <summary>
        /// Heating and cooling priorities use separate setters and getters, each exchanging a plain
        /// int; the setters report back through a short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short SetHeatingPriority(int heatingPriority);
        
        /// <summary>
        /// Mirrors SetHeatingPriority at DispId 15 for the cooling side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short SetCoolingPriority(int coolingPriority);
        
        /// <summary>
        /// Reads back the int written by SetHeatingPriority via DispId 16.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetHeatingPriority();
        
        /// <summary>
        /// Reads back the int written by SetCoolingPriority via DispId 17.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetCoolingPriority();
        
        /// <summary>
        /// The attribute name is marshaled as a BSTR; a null managed string is passed as a null
        /// BSTR rather than as an empty one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short IsEditableAttribute([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string attribute);
        
        /// <summary>
        /// The BSTR result is converted into a managed string by the marshaler; its layout is not
        /// described by this declaration, so parsing it is up to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetAvailableZoneList();
        
        /// <summary>
        /// Takes no arguments and returns a short, invoked through DispId 20.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short ShowCoilController();
        
        /// <summary>
        /// Returns the loop type as an int code with no enum attached.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetLoopType();
        
        /// <summary>
        /// Returns a short through DispId 22; its value is passed back without interpretation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short ContainsWaterHeatingCoil();
        
        /// <summary>
        /// Upward navigation: returns the containing sub-loop as an IDispatch wrapper, which may be
        /// cast to ISketchDHVACSubLoop only if the object supports it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetParentSubLoop();
        
        /// <summary>
        /// Returns the parent component as an untyped wrapper; the cast to ISketchDHVACComponent
        /// succeeds only if QueryInterface does.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetParentComponent();
        
        /// <summary>
        /// GetZoneList and UpdateZoneList exchange the zone list as a single BSTR string, so a
        /// read, edit and write round trip passes the whole list each time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetZoneList();
        
        /// <summary>
        /// The whole zone list is sent as one BSTR argument; the short return is the only result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short UpdateZoneList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string zoneList);
        
        /// <summary>
        /// Returns the connecting plant loop as an IDispatch wrapper that the caller casts before
        /// use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetConnectingPlantLoop();
        
        /// <summary>
        /// Same pattern as GetConnectingPlantLoop, at DispId 28, for the air loop.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetConnectingAirLoop();
        
        /// <summary>
        /// The int handle returned here is the kind of value
        /// ISketchDHVACSubLoop.DeleteComponentByHandle takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetHandle();
        
        /// <summary>
        /// Returns a short via DispId 30 with no managed interpretation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short IsAHUPreTreatmentComponent();
        
        /// <summary>
        /// Takes one int argument, whose name is kept exactly as declared, and returns a short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short AddAHUPreHeatCoil(int __MIDL__ISketchDHVACComponent0000);
    }

    /// <summary>
    /// Dispatch interface for an HVAC loop: it exposes demand and supply sub-loops, a list of
    /// operation schemes addressed by index, equipment lists per scheme and range, and loop
    /// classification queries.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F418986D-7E80-4CC8-92CF-F1C2D9E6E0D3")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISketchDHVACLoop {
        
        /// <summary>
        /// Returns the demand sub-loop as an untyped wrapper; cast it to ISketchDHVACSubLoop to
        /// reach its members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDemandSubLoop();
        
        /// <summary>
        /// Counterpart of GetDemandSubLoop at DispId 2 for the supply side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetSupplySubLoop();
        
        /// <summary>
        /// As on the other interfaces, this int-returning GetType hides object.GetType on
        /// references typed as ISketchDHVACLoop.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetType();
        
        /// <summary>
        /// Gives the current scheme count, which bounds the index passed to
        /// GetOperationSchemeFromIndex and the schemeIndex of the equipment-list members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetNumberOfOperationSchemes();
        
        /// <summary>
        /// Returns one operation scheme wrapper for the given index; use indices taken from
        /// GetNumberOfOperationSchemes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetOperationSchemeFromIndex(int index);
        
        /// <summary>
        /// Changes the scheme count; a count read before this call may no longer bound valid
        /// indices afterwards, so re-read it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetNumberOfOperationSchemes(int numberOfSchemes);
        
        /// <summary>
        /// Returns the loop's operation equipment list as a single managed string converted from a
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetOperationEquipmentList();
        
        /// <summary>
        /// Addressed by two ints, a scheme index and a range index within it; both are sent by
        /// value unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetOperationSchemeEquipmentList(int schemeIndex, int rangeIndex);
        
        /// <summary>
        /// Writes the equipment list for one scheme and range; pass the same index pair that
        /// GetOperationSchemeEquipmentList reads to update that entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short SetOperationSchemeEquipmentList(int schemeIndex, int rangeIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string equipmentList);
        
        /// <summary>
        /// Returns an int code for the loop temperature type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetLoopTemperatureType();
        
        /// <summary>
        /// Same name as ISketchDHVACComponent.IsEditableAttribute but DispId 14 instead of 18, so
        /// the two are not interchangeable across interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short IsEditableAttribute([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string attribute);
        
        /// <summary>
        /// Same name as on ISketchDHVACComponent but DispId 15 instead of 6; void, so failures show
        /// up only as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void UpdateAttributeData();
        
        /// <summary>
        /// Returns an int code distinct from GetType and GetLoopTemperatureType, fetched through
        /// DispId 16.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetPlantLoopType();
        
        /// <summary>
        /// IsUnitarySystem and IsDualDuctAirLoop each return a short that is passed back unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short IsUnitarySystem();
        
        /// <summary>
        /// Short result via DispId 18, fetched separately from IsUnitarySystem.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short IsDualDuctAirLoop();
        
        /// <summary>
        /// Returns an untyped IDispatch wrapper that the caller casts to the interface it expects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetVRFAirConditioner();
        
        /// <summary>
        /// Takes an int object handle and returns a short; values from GetHandle members are ints
        /// of the same type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short AutoConnectLoop(int objectHandle);
        
        /// <summary>
        /// Returns this loop's int handle via DispId 21.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetHandle();
    }

    /// <summary>
    /// Dispatch interface for a sub-loop: it reports the selected component, its parent loop and
    /// type, and removes components by handle or in bulk.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AF194576-F112-450D-B8FC-652E48E8E31B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISketchDHVACSubLoop {
        /// <summary>
        /// Returns the selected component as an untyped wrapper, castable to ISketchDHVACComponent
        /// when the object supports it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetSelectedComponent();
        
        /// <summary>
        /// Int-returning GetType that hides object.GetType on references typed as this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetType();
        
        /// <summary>
        /// Upward navigation to the owning loop; the result is castable to ISketchDHVACLoop when
        /// QueryInterface succeeds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetParentLoop();
        
        /// <summary>
        /// Takes an int handle, such as one returned by ISketchDHVACComponent.GetHandle, and
        /// returns a short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short DeleteComponentByHandle(int handle);
        
        /// <summary>
        /// Bulk removal with no arguments and no result; any failure arrives only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void DeleteDisconnectedComponents();
    }

    /// <summary>
    /// Dispatch interface for a polygon: vertex access by index, area and perimeter queries,
    /// opening and hole access, point tests, projection and overlap with another polygon.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("74FE52DE-9937-47B5-8B78-3FA1AE8886F7")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISketchDPolygon {
        
        /// <summary>
        /// Read the vertex count first and keep indices passed to GetVertexFromIndex within it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetNumberOfVertices();
        
        /// <summary>
        /// Returns one vertex wrapper per call for the given index; the index is not checked on the
        /// managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetVertexFromIndex(int index);
        
        /// <summary>
        /// Returns an untyped list object marshaled from IDispatch; the caller casts it to whatever
        /// list interface the object exposes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetShadowPolygonList();
        
        /// <summary>
        /// GetArea, GetShadedArea and GetUnshadedArea are separate calls, so the three doubles are
        /// not fetched as one consistent snapshot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetArea();
        
        /// <summary>
        /// Returns the perimeter as a raw double through DispId 5.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetPerimeter();
        
        /// <summary>
        /// Shaded area as a double via DispId 6; compare with GetUnshadedArea (DispId 7).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetShadedArea();
        
        /// <summary>
        /// Unshaded area as a double via DispId 7.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetUnshadedArea();
        
        /// <summary>
        /// Returns the opening list as an untyped IDispatch wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetOpeningList();
        
        /// <summary>
        /// Mutates the polygon in place with no result; vertex indices obtained before the call may
        /// refer to different vertices afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ReverseVertexOrder();
        
        /// <summary>
        /// Int-returning GetType that hides object.GetType on references typed as ISketchDPolygon.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetType();
        
        /// <summary>
        /// Takes nothing and returns nothing, invoked through DispId 11.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void GetEPOrdering();
        
        /// <summary>
        /// The argument is marshaled as IDispatch: a COM wrapper is passed through, while a plain
        /// managed object is exposed through a COM callable wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short CreatePolygon([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object vertexList);
        
        /// <summary>
        /// Returns the parent opening as an untyped wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetParentOpening();
        
        /// <summary>
        /// Returns the material identifier as an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetMaterialID();
        
        /// <summary>
        /// Read the hole count before calling GetHoleFromIndex and keep indices within it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetNumberOfHoles();
        
        /// <summary>
        /// Returns one hole wrapper per call for the given index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetHoleFromIndex(int index);
        
        /// <summary>
        /// The three coordinates are sent as doubles by value; the short result is passed back
        /// without interpretation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short PointContainedInPolygon(double X, double Y, double Z);
        
        /// <summary>
        /// Takes a distance as a double and returns a short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short ProjectAlongNormal(double distance);
        
        /// <summary>
        /// The other polygon is passed as IDispatch, so it should be a wrapper obtained from this
        /// library, for example from GetSurfacePolygon.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetOverlapWithPolygon([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object polygon);
        
        /// <summary>
        /// Returns the longest edge length as a raw double.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetLengthOfLongestEdge();
    }

    /// <summary>
    /// Dispatch interface for a surface: geometry queries, adjacency access, opening management and
    /// internal partition settings, with DispIds that differ from ISketchDComponentBlockSurface for
    /// same-named members.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1741DC64-188B-11D4-8517-C9726A619D25")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISketchDSurface {
        
        /// <summary>
        /// DispId 1 here but 11 on ISketchDComponentBlockSurface for the same name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetTilt();
        
        /// <summary>
        /// GetArea, GetNettArea and GetGrossArea are three separate late-bound calls returning raw
        /// doubles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetArea();
        
        /// <summary>
        /// DispId 3 here versus 13 on ISketchDComponentBlockSurface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetAzimuth();
        
        /// <summary>
        /// Returns a short via DispId 4, passed back without interpretation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short IsSelected();
        
        /// <summary>
        /// Void call with no arguments at DispId 6.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void UpdateTileAttributes();
        
        /// <summary>
        /// Int-returning GetType that hides object.GetType on references typed as ISketchDSurface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetType();
        
        /// <summary>
        /// Returns an untyped list wrapper via DispId 8.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetEPShadingDevicePolygonList();
        
        /// <summary>
        /// Read this count first and keep indices passed to GetAdjacencyFromIndex within it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetNumberOfAdjacencies();
        
        /// <summary>
        /// Returns one adjacency wrapper per call for the given index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetAdjacencyFromIndex(int index);
        
        /// <summary>
        /// ResetDefaultOpenings, ConvertOpenings and AreDefaultOpenings act on the surface's
        /// openings, so opening wrappers fetched earlier may not match the openings that exist
        /// afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ResetDefaultOpenings();
        
        /// <summary>
        /// The mode is a short passed by value; no enum constrains it here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ConvertOpenings(short mode);
        
        /// <summary>
        /// Returns a short via DispId 17 with no managed interpretation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short AreDefaultOpenings();
        
        /// <summary>
        /// Short result via DispId 18.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short HasConstructionLines();
        
        /// <summary>
        /// Short result via DispId 21.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short HasCustomOpening();
        
        /// <summary>
        /// Nett and gross areas come from separate DispIds, 24 and 25.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetNettArea();
        
        /// <summary>
        /// Gross area as a raw double via DispId 25.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        double GetGrossArea();
        
        /// <summary>
        /// Returns a single int through DispId 26, separate from the indexed GetAdjacencyFromIndex.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetAdjacency();
        
        /// <summary>
        /// GetInternalPartitionType and SetInternalPartitionType exchange the same int code;
        /// IsInternalPartition is a separate short-returning query.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetInternalPartitionType();
        
        /// <summary>
        /// Short result via DispId 28.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short IsInternalPartition();
        
        /// <summary>
        /// Writes the int partition type and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetInternalPartitionType(int type);
        
        /// <summary>
        /// DispId 34 here but 10 on ISketchDComponentBlockSurface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short SelectOpening(int index);
        
        /// <summary>
        /// Short result via DispId 35.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short IsOrthogonal();
        
        /// <summary>
        /// Clears openings with no result; list wrappers fetched earlier may no longer match.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RemoveAllOpenings();
        
        /// <summary>
        /// DispId 37 here versus 12 on ISketchDComponentBlockSurface; the result is castable to
        /// ISketchDPolygon when QueryInterface succeeds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetSurfacePolygon();
        
        /// <summary>
        /// Void call with no arguments at DispId 38; geometry values read before it may differ from
        /// those read after.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void UpdateGeometry();
        
        /// <summary>
        /// Takes a scale factor as a double by value; no range is enforced in this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ScaleWindows(double scaleFactor);
        
        /// <summary>
        /// Short result via DispId 40.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        short IsParentZoneMoreExternalThanAdjacentZone();
    }

    /// <summary>
    /// For a delegate, TypeIdentifier takes a scope GUID and the full type name; the name is split
    /// with + only for line length, and the concatenated constant must equal the delegate's full
    /// name for type equivalence to hold. Handlers receive an int index.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("a85f4983-75e7-494f-a93b-abc8fd477e9a", "SKETCHLib._DSketchEvents_AssemblyInstanceSelectedEv" +
        "entHandler")]
    public delegate void _DSketchEvents_AssemblyInstanceSelectedEventHandler(int index);

    /// <summary>
    /// Handler signature with no parameters; type equivalence depends on the same scope GUID and
    /// full name.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("a85f4983-75e7-494f-a93b-abc8fd477e9a", "SKETCHLib._DSketchEvents_AssemblyUpdatedEventHan" +
        "dler")]
    public delegate void _DSketchEvents_AssemblyUpdatedEventHandler();

    /// <summary>
    /// Parameterless handler identified by the shared scope and its full name.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("a85f4983-75e7-494f-a93b-abc8fd477e9a", "SKETCHLib._DSketchEvents_BlockOutlineSelectedEve" +
        "ntHandler")]
    public delegate void _DSketchEvents_BlockOutlineSelectedEventHandler();

    /// <summary>
    /// Parameterless handler; the concatenated identifier string must read exactly as the full
    /// delegate name.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("a85f4983-75e7-494f-a93b-abc8fd477e9a", "SKETCHLib._DSketchEvents_BuildingBlockObjectsS" +
        "electedEventHandler")]
    public delegate void _DSketchEvents_BuildingBlockObjectsSelectedEventHandler();

    /// <summary>
    /// Handler receiving an int index, identified by the shared scope and its full name.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("a85f4983-75e7-494f-a93b-abc8fd477e9a", "SKETCHLib._DSketchEvents_BuildingBlockSelected" +
        "EventHandler")]
    public delegate void _DSketchEvents_BuildingBlockSelectedEventHandler(int index);

    /// <summary>
    /// Handler receiving an int index; it shares the same scope GUID as the other delegates in this
    /// namespace.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("a85f4983-75e7-494f-a93b-abc8fd477e9a", "SKETCHLib._DSketchEvents_BuildingSelectedEventH" +
        "andler")]
    public delegate void _DSketchEvents_BuildingSelectedEventHandler(int index);
}
