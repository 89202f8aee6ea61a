/*
 * Immutable positional records for exported model data: project metadata with export time and
 * parameters, counts comparing candidate and exported elements and types, compact element
 * snapshots with parameters and a free-form details map, parameter definitions, and values pairing
 * a definition number with raw and display forms.
 */
using System;
using System.Collections.Generic;

namespace Alnofen.Autodesk.Revit.AppProvider;

public sealed record ProjectMetadata(
    string Title,
    DateTimeOffset ExportedAtUtc,
    string RevitVersion,
    string DocumentKey,
    string CoordinateSystem,
    string Scope,
    List<ParameterValue> Parameters);

/// <summary>
/// With 120 candidate and 100 exported elements, 20 elements were left out.
/// </summary>
public sealed record ExportCoverage(int CandidateElements, int ExportedElements, int CandidateTypes, int ExportedTypes);

public sealed record CompactElementSnapshot(
    string Id,
    string UniqueId,
    string Name,
    string Category,
    string CategoryId,
    string TypeId,
    string LevelId,
    List<ParameterValue> Parameters,
    Dictionary<string, object> Details);

public sealed record ParameterDefinition(
    string Id,
    string SharedGuid,
    string Name,
    string StorageType,
    string DataTypeId,
    string UnitId);

public sealed record ParameterValue(int Definition, object Value, string DisplayValue);
