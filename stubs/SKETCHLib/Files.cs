// Stands in for the host's SKETCHLib module, which is not rebuilt: what the host read from gbXML and
// DXF files, its OpenGL details and its CFD status, as plain state that the host's part fills.
using System.Collections.Generic;
using System.IO;
using stdole;

namespace SKETCHLib
{
    public class SketchDGBXMLFile : SketchDObject
    {
        public List<SketchDGBXMLConstruction> Constructions = new List<SketchDGBXMLConstruction>();
        public List<SketchDGBXMLLayer> Layers = new List<SketchDGBXMLLayer>();
        public List<SketchDGBXMLMaterial> Materials = new List<SketchDGBXMLMaterial>();
        public List<SketchDGBXMLWindowType> WindowTypes = new List<SketchDGBXMLWindowType>();
        public List<string> IntersectingSpaces = new List<string>();
        public int[] FileStatistics = new int[4];
        public bool Loaded, SpacePolygonList;

        public int GetNumberOfConstructions() => Constructions.Count;
        public SketchDGBXMLConstruction GetConstructionFromIndex(int index) => At(Constructions, index);
        public int GetNumberOfLayers() => Layers.Count;
        public SketchDGBXMLLayer GetLayerFromIndex(int index) => At(Layers, index);
        public int GetNumberOfMaterials() => Materials.Count;
        public SketchDGBXMLMaterial GetMaterialFromIndex(int index) => At(Materials, index);
        public int GetNumberOfWindowTypes() => WindowTypes.Count;
        public SketchDGBXMLWindowType GetWindowTypeFromIndex(int index) => At(WindowTypes, index);
        public int GetNumberOfIntersectingSpaces() => IntersectingSpaces.Count;
        public string GetIntersectingSpaceFromIndex(int index) => At(IntersectingSpaces, index);
        public short IsFileLoaded() => Flag(Loaded);
        public short ContainsSpacePolygonList() => Flag(SpacePolygonList);

        public void GetFileStatistics(ref int rawSpaces, ref int planExtrusions, ref int nonPlanExtrusions, ref int badlyFormed)
        {
            rawSpaces = FileStatistics[0];
            planExtrusions = FileStatistics[1];
            nonPlanExtrusions = FileStatistics[2];
            badlyFormed = FileStatistics[3];
        }

        public short LoadFile(string path)
        {
            if (!File.Exists(path)) return 0;
            Loaded = true;
            return Record(nameof(LoadFile), path);
        }

        public short ImportModel() => Loaded ? Record(nameof(ImportModel)) : (short)0;
        public short ImportRawGeometry() => Loaded ? Record(nameof(ImportRawGeometry)) : (short)0;
        public short WriteGBXMLConstructionsToFile(string path) => Record(nameof(WriteGBXMLConstructionsToFile), path);

        // Pictures need Windows' AxHost to convert; there is none here.
        public StdPicture GetBitmap(int viewRotation) => null;
    }

    public class SketchDGBXMLConstruction : SketchDObject
    {
        public List<SketchDGBXMLLayer> Layers = new List<SketchDGBXMLLayer>();
        public string ID, Name, Description;
        public double UValue, Roughness, Cost;

        public string GetID() => ID;
        public string GetName() => Name;
        public string GetDescription() => Description;
        public double GetUValue() => UValue;
        public double GetRoughness() => Roughness;
        public double GetCost() => Cost;
        public int GetNumberOfLayers() => Layers.Count;
        public SketchDGBXMLLayer GetLayerFromIndex(int index) => At(Layers, index);
    }

    public class SketchDGBXMLLayer : SketchDObject
    {
        public List<SketchDGBXMLMaterial> Materials = new List<SketchDGBXMLMaterial>();
        public string ID;

        public string GetID() => ID;
        public int GetNumberOfMaterials() => Materials.Count;
        public SketchDGBXMLMaterial GetMaterialFromIndex(int index) => At(Materials, index);
    }

    public class SketchDGBXMLMaterial : SketchDObject
    {
        public string ID, Name, Description;
        public double Thickness, RVal, Conductivity, Density, SpecificHeatCapacity;

        public string GetID() => ID;
        public string GetName() => Name;
        public string GetDescription() => Description;
        public double GetThickness() => Thickness;
        public double GetRVal() => RVal;
        public double GetConductivity() => Conductivity;
        public double GetDensity() => Density;
        public double GetSpecificHeatCapacity() => SpecificHeatCapacity;
    }

    public class SketchDGBXMLWindowType : SketchDObject
    {
        public List<string> SolarHeatGainCoefficients = new List<string>();
        public string ID, Name, Description;
        public double UValue, Transmittance;

        public string GetID() => ID;
        public string GetName() => Name;
        public string GetDescription() => Description;
        public double GetUValue() => UValue;
        public double GetTransmittance() => Transmittance;
        public int GetNumberOfSolarHeatGainCoefficients() => SolarHeatGainCoefficients.Count;
        public string GetSolarHeatGainCoefficientFromIndex(int index) => At(SolarHeatGainCoefficients, index);
    }

    public class SketchDDXFFile : SketchDObject
    {
        public List<string> LayerNames = new List<string>();
        public List<bool> LayerActive = new List<bool>();
        public double[] Range = new double[4];
        public double FontHeight;

        public int GetNumberOfLayers() => LayerNames.Count;
        public string GetLayerName(int index) => At(LayerNames, index);
        public void SetLayerName(int index, string name) => LayerNames[index] = name;
        public short IsLayerActive(int index) => Flag(LayerActive[index]);
        public void SetLayerActive(int index, short active) => LayerActive[index] = active != 0;
        public void SetFontHeight(double height) => FontHeight = height;

        public void GetRange(ref double minX, ref double minY, ref double maxX, ref double maxY)
        {
            minX = Range[0];
            minY = Range[1];
            maxX = Range[2];
            maxY = Range[3];
        }
    }

    public class SketchDOpenGLInfo : SketchDObject
    {
        public List<string> Extensions = new List<string>();
        public string Vendor, Renderer, Version, LineWidthRange;
        public int Acceleration;

        public string GetVendor() => Vendor;
        public string GetRenderer() => Renderer;
        public string GetVersion() => Version;
        public string GetLineWidthRange() => LineWidthRange;
        public int GetAcceleration() => Acceleration;
        public int GetNumberOfExtensions() => Extensions.Count;
        public string GetExtensionFromIndex(int index) => At(Extensions, index);
    }

    public class SketchDCFDStatus : SketchDObject
    {
        public bool SolutionCommenced, SolutionConverged, ComfortCalculated, LMACalculated, ACECalculated,
            ValidLMACalculation, ValidACECalculation;

        public short HasSolutionCommenced() => Flag(SolutionCommenced);
        public short HasSolutionConverged() => Flag(SolutionConverged);
        public short IsComfortCalculated() => Flag(ComfortCalculated);
        public short IsLMACalculated() => Flag(LMACalculated);
        public short IsACECalculated() => Flag(ACECalculated);
        public short IsValidLMACalculation() => Flag(ValidLMACalculation);
        public short IsValidACECalculation() => Flag(ValidACECalculation);
    }
}
