/*
 * Reads a DataModelMeshBase from a protobuf stream and writes a DataModelMeshMetadata to one, as
 * two static members of the DataModelSerializer TypeModel. Read pulls field headers one at a time
 * and dispatches on the field number. It merges each value into a mesh that is created when the
 * first field arrives, or at the end for an empty message. Repeated fields are appended to what
 * the mesh already holds, so reading into an existing mesh extends its arrays. Write emits
 * metadata fields in ascending field-number order and hands nested vectors and tags to other Read
 * and Write overloads of this class.
 */
using System;
using System.Collections.Generic;
using DataModel;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class DataModelSerializer : TypeModel
{
	/// <summary>
	/// Merges fields from the reader into mesh, which may be null. It returns the same instance
	/// when one is passed, otherwise a new one registered with the reader. Field numbers: 1
	/// vertices, 2 uv, 3 triangles, 4 points, 5 inControls, 6 outControls, 7 natural, 8
	/// vertexCount, 9 isFilled, 10 initialScale, 11 normals, 20 attachmentPoints, 21
	/// attachmentRotations, 30 voxelData.
	/// </summary>
	private static DataModelMeshBase Read(DataModelMeshBase mesh, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop;
		// any positive number is a field to dispatch.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			// Each known field number is tested in turn and matches at most one branch; a number
			// that matches none falls through to the innermost branch, which skips it.
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field != 6)
								{
									if (field != 7)
									{
										if (field != 8)
										{
											if (field != 9)
											{
												if (field != 10)
												{
													if (field != 11)
													{
														if (field != 20)
														{
															if (field != 21)
															{
																if (field != 30)
																{
																	// An unknown field still causes the mesh to be
																	// created before it is skipped, so a message holding
																	// only unknown fields yields a non-null mesh.
																	if (mesh == null)
																	{
																		DataModelMeshBase created = new DataModelMeshBase();
																		// NoteObject registers the new instance with the
																		// reader as soon as it exists, before any field is
																		// filled. Every branch repeats this create-and-note
																		// step, so whichever field comes first triggers it
																		// once and later fields reuse the instance.
																		ProtoReader.NoteObject((object)created, reader);
																		mesh = created;
																	}
																	// SkipField consumes the current field's value
																	// whatever its wire type, leaving the reader on the
																	// next header.
																	reader.SkipField();
																}
																else
																{
																	if (mesh == null)
																	{
																		DataModelMeshBase created = new DataModelMeshBase();
																		ProtoReader.NoteObject((object)created, reader);
																		mesh = created;
																	}
																	// AppendBytes adds this field's bytes to the end of
																	// the existing voxelData rather than replacing it.
																	// For example, field 30 arriving twice with 10 and
																	// then 6 bytes leaves one 16-byte array.
																	byte[] bytes = ProtoReader.AppendBytes(mesh.voxelData, reader);
																	if (bytes == null)
																	{
																		continue;
																	}
																	mesh.voxelData = bytes;
																}
															}
															else
															{
																if (mesh == null)
																{
																	DataModelMeshBase created = new DataModelMeshBase();
																	ProtoReader.NoteObject((object)created, reader);
																	mesh = created;
																}
																// attachmentRotations (field 21) merges like every
																// vector array here: consecutive entries are
																// gathered into a list, then appended after the
																// stored ones.
																DataModelMeshBase target = mesh;
																SerializableVector3[] existing = target.attachmentRotations;
																List<SerializableVector3> items = new List<SerializableVector3>();
																// The current number, 21, is kept so that
																// TryReadFieldHeader continues only while the next
																// header carries the same number. A different number
																// ends the do-loop and is left for the outer while.
																int fieldNumber = reader.FieldNumber;
																do
																{
																	List<SerializableVector3> itemList = items;
																	// Each vector is its own length-delimited
																	// sub-message. StartSubItem limits the reader to its
																	// bytes, and EndSubItem with the same token returns
																	// to the enclosing mesh message.
																	SubItemToken token = ProtoReader.StartSubItem(reader);
																	SerializableVector3 item = Read((SerializableVector3)null, reader);
																	ProtoReader.EndSubItem(token, reader);
																	itemList.Add(item);
																}
																while (reader.TryReadFieldHeader(fieldNumber));
																SerializableVector3[] previous = existing;
																int existingLength = (previous != null) ? previous.Length : 0;
																// fieldNumber is reused to hold the old array's
																// length, which is also the offset where the new
																// items start.
																fieldNumber = existingLength;
																// For example, 2 stored rotations plus 3 read now
																// give a 5-element array, with the old entries at
																// 0–1 and the new at 2–4. A null old array counts as
																// length 0.
																SerializableVector3[] combined = new SerializableVector3[existingLength + items.Count];
																if (fieldNumber != 0)
																{
																	existing.CopyTo(combined, 0);
																}
																items.CopyTo(combined, fieldNumber);
																SerializableVector3[] value = combined;
																if (combined == null)
																{
																	continue;
																}
																target.attachmentRotations = value;
															}
														}
														else
														{
															if (mesh == null)
															{
																DataModelMeshBase created = new DataModelMeshBase();
																ProtoReader.NoteObject((object)created, reader);
																mesh = created;
															}
															// attachmentPoints (field 20) follows the same
															// gather-then-append merge, so repeated field-20
															// runs keep extending the array.
															DataModelMeshBase target = mesh;
															SerializableVector3[] existing = target.attachmentPoints;
															List<SerializableVector3> items = new List<SerializableVector3>();
															int fieldNumber = reader.FieldNumber;
															do
															{
																List<SerializableVector3> itemList = items;
																SubItemToken token = ProtoReader.StartSubItem(reader);
																SerializableVector3 item = Read((SerializableVector3)null, reader);
																ProtoReader.EndSubItem(token, reader);
																itemList.Add(item);
															}
															while (reader.TryReadFieldHeader(fieldNumber));
															SerializableVector3[] previous = existing;
															int existingLength = (previous != null) ? previous.Length : 0;
															// The old length doubles as the copy offset; with no
															// stored points the new items fill the array from
															// index 0.
															fieldNumber = existingLength;
															SerializableVector3[] combined = new SerializableVector3[existingLength + items.Count];
															if (fieldNumber != 0)
															{
																existing.CopyTo(combined, 0);
															}
															items.CopyTo(combined, fieldNumber);
															SerializableVector3[] value = combined;
															if (combined == null)
															{
																continue;
															}
															target.attachmentPoints = value;
														}
													}
													else
													{
														if (mesh == null)
														{
															DataModelMeshBase created = new DataModelMeshBase();
															ProtoReader.NoteObject((object)created, reader);
															mesh = created;
														}
														// normals (field 11) uses the same pattern; the
														// count read is not compared with vertices, so the
														// two arrays can differ in length.
														DataModelMeshBase target = mesh;
														SerializableVector3[] existing = target.normals;
														List<SerializableVector3> items = new List<SerializableVector3>();
														int fieldNumber = reader.FieldNumber;
														do
														{
															List<SerializableVector3> itemList = items;
															SubItemToken token = ProtoReader.StartSubItem(reader);
															SerializableVector3 item = Read((SerializableVector3)null, reader);
															ProtoReader.EndSubItem(token, reader);
															itemList.Add(item);
														}
														while (reader.TryReadFieldHeader(fieldNumber));
														SerializableVector3[] previous = existing;
														int existingLength = (previous != null) ? previous.Length : 0;
														fieldNumber = existingLength;
														SerializableVector3[] combined = new SerializableVector3[existingLength + items.Count];
														if (fieldNumber != 0)
														{
															existing.CopyTo(combined, 0);
														}
														items.CopyTo(combined, fieldNumber);
														SerializableVector3[] value = combined;
														if (combined == null)
														{
															continue;
														}
														target.normals = value;
													}
												}
												else
												{
													if (mesh == null)
													{
														DataModelMeshBase created = new DataModelMeshBase();
														ProtoReader.NoteObject((object)created, reader);
														mesh = created;
													}
													// initialScale (field 10) is a single float that
													// overwrites any earlier value; if field 10 appears
													// twice, the last one is kept.
													mesh.initialScale = reader.ReadSingle();
												}
											}
											else
											{
												if (mesh == null)
												{
													DataModelMeshBase created = new DataModelMeshBase();
													ProtoReader.NoteObject((object)created, reader);
													mesh = created;
												}
												// isFilled is likewise a single value where the last
												// occurrence wins.
												mesh.isFilled = reader.ReadBoolean();
											}
										}
										else
										{
											if (mesh == null)
											{
												DataModelMeshBase created = new DataModelMeshBase();
												ProtoReader.NoteObject((object)created, reader);
												mesh = created;
											}
											// vertexCount is read as a plain int and is not
											// checked against the length of vertices.
											mesh.vertexCount = reader.ReadInt32();
										}
									}
									else
									{
										if (mesh == null)
										{
											DataModelMeshBase created = new DataModelMeshBase();
											ProtoReader.NoteObject((object)created, reader);
											mesh = created;
										}
										// natural (field 7) accepts both encodings of a repeated
										// bool and appends the result to any stored flags.
										DataModelMeshBase target = mesh;
										bool[] existing = target.natural;
										List<bool> items = new List<bool>();
										int fieldNumber;
										// A String wire type means the bools are packed into one
										// length-delimited block. Any other wire type means one
										// value per field header, repeated while the next header
										// is also 7.
										if (reader.WireType != WireType.String)
										{
											fieldNumber = reader.FieldNumber;
											do
											{
												items.Add(reader.ReadBoolean());
											}
											while (reader.TryReadFieldHeader(fieldNumber));
										}
										else
										{
											SubItemToken token = ProtoReader.StartSubItem(reader);
											// HasSubValue returns true until the packed block's
											// bytes are used up, so an empty block adds no items.
											while (ProtoReader.HasSubValue(WireType.Variant, reader))
											{
												items.Add(reader.ReadBoolean());
											}
											ProtoReader.EndSubItem(token, reader);
										}
										bool[] previous = existing;
										int existingLength = (previous != null) ? previous.Length : 0;
										fieldNumber = existingLength;
										// For example, natural already holding one flag plus a
										// packed block of two gives a 3-element array with the
										// packed values at 1 and 2.
										bool[] combined = new bool[existingLength + items.Count];
										if (fieldNumber != 0)
										{
											existing.CopyTo(combined, 0);
										}
										items.CopyTo(combined, fieldNumber);
										bool[] value = combined;
										if (combined == null)
										{
											continue;
										}
										target.natural = value;
									}
								}
								else
								{
									if (mesh == null)
									{
										DataModelMeshBase created = new DataModelMeshBase();
										ProtoReader.NoteObject((object)created, reader);
										mesh = created;
									}
									// outControls (field 6) gathers consecutive field-6
									// sub-messages and appends them after the stored ones.
									DataModelMeshBase target = mesh;
									SerializableVector3[] existing = target.outControls;
									List<SerializableVector3> items = new List<SerializableVector3>();
									int fieldNumber = reader.FieldNumber;
									do
									{
										List<SerializableVector3> itemList = items;
										SubItemToken token = ProtoReader.StartSubItem(reader);
										SerializableVector3 item = Read((SerializableVector3)null, reader);
										ProtoReader.EndSubItem(token, reader);
										itemList.Add(item);
									}
									while (reader.TryReadFieldHeader(fieldNumber));
									SerializableVector3[] previous = existing;
									int existingLength = (previous != null) ? previous.Length : 0;
									// As in the other vector branches, the old length is both the
									// size of the prefix and the offset for the new items.
									fieldNumber = existingLength;
									SerializableVector3[] combined = new SerializableVector3[existingLength + items.Count];
									if (fieldNumber != 0)
									{
										existing.CopyTo(combined, 0);
									}
									items.CopyTo(combined, fieldNumber);
									SerializableVector3[] value = combined;
									if (combined == null)
									{
										continue;
									}
									target.outControls = value;
								}
							}
							else
							{
								if (mesh == null)
								{
									DataModelMeshBase created = new DataModelMeshBase();
									ProtoReader.NoteObject((object)created, reader);
									mesh = created;
								}
								// inControls (field 5) merges the same way. Nothing here ties its
								// length to outControls or points.
								DataModelMeshBase target = mesh;
								SerializableVector3[] existing = target.inControls;
								List<SerializableVector3> items = new List<SerializableVector3>();
								int fieldNumber = reader.FieldNumber;
								do
								{
									List<SerializableVector3> itemList = items;
									SubItemToken token = ProtoReader.StartSubItem(reader);
									SerializableVector3 item = Read((SerializableVector3)null, reader);
									ProtoReader.EndSubItem(token, reader);
									itemList.Add(item);
								}
								while (reader.TryReadFieldHeader(fieldNumber));
								SerializableVector3[] previous = existing;
								int existingLength = (previous != null) ? previous.Length : 0;
								fieldNumber = existingLength;
								SerializableVector3[] combined = new SerializableVector3[existingLength + items.Count];
								if (fieldNumber != 0)
								{
									existing.CopyTo(combined, 0);
								}
								items.CopyTo(combined, fieldNumber);
								SerializableVector3[] value = combined;
								if (combined == null)
								{
									continue;
								}
								target.inControls = value;
							}
						}
						else
						{
							if (mesh == null)
							{
								DataModelMeshBase created = new DataModelMeshBase();
								ProtoReader.NoteObject((object)created, reader);
								mesh = created;
							}
							// points (field 4) uses the same gather-then-append merge.
							DataModelMeshBase target = mesh;
							SerializableVector3[] existing = target.points;
							List<SerializableVector3> items = new List<SerializableVector3>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								List<SerializableVector3> itemList = items;
								SubItemToken token = ProtoReader.StartSubItem(reader);
								SerializableVector3 item = Read((SerializableVector3)null, reader);
								ProtoReader.EndSubItem(token, reader);
								itemList.Add(item);
							}
							while (reader.TryReadFieldHeader(fieldNumber));
							SerializableVector3[] previous = existing;
							int existingLength = (previous != null) ? previous.Length : 0;
							fieldNumber = existingLength;
							// Reading into a mesh that already has 4 points, with 4 more in the
							// stream, leaves 8 rather than replacing the first 4.
							SerializableVector3[] combined = new SerializableVector3[existingLength + items.Count];
							if (fieldNumber != 0)
							{
								existing.CopyTo(combined, 0);
							}
							items.CopyTo(combined, fieldNumber);
							SerializableVector3[] value = combined;
							if (combined == null)
							{
								continue;
							}
							target.points = value;
						}
					}
					else
					{
						if (mesh == null)
						{
							DataModelMeshBase created = new DataModelMeshBase();
							ProtoReader.NoteObject((object)created, reader);
							mesh = created;
						}
						// triangles (field 3) uses the same packed-or-unpacked split as natural,
						// reading each index as a varint int.
						DataModelMeshBase target = mesh;
						int[] existing = target.triangles;
						List<int> items = new List<int>();
						int fieldNumber;
						if (reader.WireType != WireType.String)
						{
							fieldNumber = reader.FieldNumber;
							do
							{
								items.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(fieldNumber));
						}
						else
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								items.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(token, reader);
						}
						int[] previous = existing;
						int existingLength = (previous != null) ? previous.Length : 0;
						fieldNumber = existingLength;
						// Appending means a mesh passed in with 6 indices, given 3 more in the
						// stream, ends with 9. Passing a null mesh is what gives an array holding
						// only the stream's indices.
						int[] combined = new int[existingLength + items.Count];
						if (fieldNumber != 0)
						{
							existing.CopyTo(combined, 0);
						}
						items.CopyTo(combined, fieldNumber);
						int[] value = combined;
						if (combined == null)
						{
							continue;
						}
						target.triangles = value;
					}
				}
				else
				{
					if (mesh == null)
					{
						DataModelMeshBase created = new DataModelMeshBase();
						ProtoReader.NoteObject((object)created, reader);
						mesh = created;
					}
					// uv (field 2) holds 2D vectors read through the SerializableVector2 overload,
					// with the same sub-item and append handling as the 3D arrays.
					DataModelMeshBase target = mesh;
					SerializableVector2[] existing = target.uv;
					List<SerializableVector2> items = new List<SerializableVector2>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<SerializableVector2> itemList = items;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						SerializableVector2 item = Read((SerializableVector2)null, reader);
						ProtoReader.EndSubItem(token, reader);
						itemList.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					SerializableVector2[] previous = existing;
					int existingLength = (previous != null) ? previous.Length : 0;
					fieldNumber = existingLength;
					SerializableVector2[] combined = new SerializableVector2[existingLength + items.Count];
					if (fieldNumber != 0)
					{
						existing.CopyTo(combined, 0);
					}
					items.CopyTo(combined, fieldNumber);
					SerializableVector2[] value = combined;
					if (combined == null)
					{
						continue;
					}
					target.uv = value;
				}
			}
			else
			{
				if (mesh == null)
				{
					DataModelMeshBase created = new DataModelMeshBase();
					ProtoReader.NoteObject((object)created, reader);
					mesh = created;
				}
				// vertices (field 1) follows the shared pattern: collect a run of same-numbered
				// sub-messages, then append it to the stored array.
				DataModelMeshBase target = mesh;
				SerializableVector3[] existing = target.vertices;
				List<SerializableVector3> items = new List<SerializableVector3>();
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<SerializableVector3> itemList = items;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					SerializableVector3 item = Read((SerializableVector3)null, reader);
					ProtoReader.EndSubItem(token, reader);
					itemList.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				SerializableVector3[] previous = existing;
				int existingLength = (previous != null) ? previous.Length : 0;
				fieldNumber = existingLength;
				SerializableVector3[] combined = new SerializableVector3[existingLength + items.Count];
				if (fieldNumber != 0)
				{
					existing.CopyTo(combined, 0);
				}
				items.CopyTo(combined, fieldNumber);
				SerializableVector3[] value = combined;
				if (combined == null)
				{
					continue;
				}
				target.vertices = value;
			}
		}
		// The mesh is still null here only when the message had no fields at all. The empty mesh
		// is noted too, so the caller always receives an instance.
		if (mesh == null)
		{
			DataModelMeshBase emptyMesh = new DataModelMeshBase();
			ProtoReader.NoteObject((object)emptyMesh, reader);
			mesh = emptyMesh;
		}
		return mesh;
	}

	/// <summary>
	/// Writes DataModelMeshMetadata fields in ascending field-number order. Zero, false and null
	/// values are omitted, but for isOnServer and isModifiedLocally, so a reader sees them as
	/// defaults.
	/// </summary>
	private static void Write(DataModelMeshMetadata metadata, ProtoWriter writer)
	{
		// Only the exact type is accepted; an instance of a derived type makes
		// ThrowUnexpectedSubtype throw before anything is written.
		if (((object)metadata).GetType() != typeof(DataModelMeshMetadata))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DataModelMeshMetadata), ((object)metadata).GetType());
		}
		string meshName = metadata.meshName;
		if (meshName != null)
		{
			// Strings use the String wire type, a length prefix followed by the text bytes. A null
			// string is left out, while an empty string is still written.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(meshName, writer);
		}
		string uniqueID = metadata.uniqueID;
		if (uniqueID != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(uniqueID, writer);
		}
		int ownerID = metadata.ownerID;
		// An ownerID of 0 produces no field 3 at all, so zero and absent are indistinguishable in
		// the output.
		if (ownerID != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(ownerID, writer);
		}
		bool isPublic = metadata.isPublic;
		// Bools are written only when true; false leaves field 4 out.
		if (isPublic)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isPublic, writer);
		}
		bool isInDrawer = metadata.isInDrawer;
		if (isInDrawer)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isInDrawer, writer);
		}
		int useCount = metadata.useCount;
		if (useCount != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useCount, writer);
		}
		bool isTemplate = metadata.isTemplate;
		if (isTemplate)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isTemplate, writer);
		}
		DateTime modificationDate = metadata.modificationDate;
		// modificationDate is written whatever its value, including a default DateTime, as a
		// nested message produced by BclHelpers under field 8.
		ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
		BclHelpers.WriteDateTime(modificationDate, writer);
		string[] tags = metadata.tags;
		if (tags != null)
		{
			// Each non-null tag becomes its own field-9 entry in array order, and null entries are
			// dropped. For example, {"a", null, "b"} writes two entries.
			string[] tagValues = tags;
			foreach (string tag in tagValues)
			{
				if (tag != null)
				{
					ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
					ProtoWriter.WriteString(tag, writer);
				}
			}
		}
		MeshType meshType = metadata.meshType;
		// The Spline value (0) is never written, so the inner 0 branch is unreachable in practice.
		if (meshType != 0)
		{
			// The value written is a fixed number per enum member: Polygon 1, Gear 2, Voxel 3, and
			// HeroHair through HeroSkin 100 to 113 in the order tested below.
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			MeshType value = meshType;
			if (value != 0)
			{
				if (value != MeshType.Polygon)
				{
					if (value != MeshType.Gear)
					{
						if (value != MeshType.Voxel)
						{
							if (value != MeshType.HeroHair)
							{
								if (value != MeshType.HeroEye)
								{
									if (value != MeshType.HeroNose)
									{
										if (value != MeshType.HeroMouth)
										{
											if (value != MeshType.HeroEar)
											{
												if (value != MeshType.HeroBeard)
												{
													if (value != MeshType.HeroHead)
													{
														if (value != MeshType.HeroCostume)
														{
															if (value != MeshType.HeroBack)
															{
																if (value != MeshType.HeroRightHand)
																{
																	if (value != MeshType.HeroBase)
																	{
																		if (value != MeshType.HeroAura)
																		{
																			if (value != MeshType.HeroPose)
																			{
																				if (value != MeshType.HeroSkin)
																				{
																					// A value matching no listed member throws here,
																					// after the field-10 header has already gone to the
																					// stream.
																					ProtoWriter.ThrowEnumException(writer, (object)value);
																				}
																				else
																				{
																					ProtoWriter.WriteInt32(113, writer);
																				}
																			}
																			else
																			{
																				ProtoWriter.WriteInt32(112, writer);
																			}
																		}
																		else
																		{
																			ProtoWriter.WriteInt32(111, writer);
																		}
																	}
																	else
																	{
																		ProtoWriter.WriteInt32(110, writer);
																	}
																}
																else
																{
																	ProtoWriter.WriteInt32(109, writer);
																}
															}
															else
															{
																ProtoWriter.WriteInt32(108, writer);
															}
														}
														else
														{
															ProtoWriter.WriteInt32(107, writer);
														}
													}
													else
													{
														ProtoWriter.WriteInt32(106, writer);
													}
												}
												else
												{
													ProtoWriter.WriteInt32(105, writer);
												}
											}
											else
											{
												ProtoWriter.WriteInt32(104, writer);
											}
										}
										else
										{
											ProtoWriter.WriteInt32(103, writer);
										}
									}
									else
									{
										ProtoWriter.WriteInt32(102, writer);
									}
								}
								else
								{
									ProtoWriter.WriteInt32(101, writer);
								}
							}
							else
							{
								ProtoWriter.WriteInt32(100, writer);
							}
						}
						else
						{
							ProtoWriter.WriteInt32(3, writer);
						}
					}
					else
					{
						ProtoWriter.WriteInt32(2, writer);
					}
				}
				else
				{
					ProtoWriter.WriteInt32(1, writer);
				}
			}
			else
			{
				ProtoWriter.WriteInt32(0, writer);
			}
		}
		string pictureUrl = metadata.pictureUrl;
		if (pictureUrl != null)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			ProtoWriter.WriteString(pictureUrl, writer);
		}
		// isInToyDesignerDrawer, like the other optional flags, appears in the output only when
		// true.
		bool isInToyDesignerDrawer = metadata.isInToyDesignerDrawer;
		if (isInToyDesignerDrawer)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isInToyDesignerDrawer, writer);
		}
		string largePictureUrl = metadata.largePictureUrl;
		if (largePictureUrl != null)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
			ProtoWriter.WriteString(largePictureUrl, writer);
		}
		string languageCode = metadata.languageCode;
		if (languageCode != null)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
			ProtoWriter.WriteString(languageCode, writer);
		}
		// Each element of tagDatas becomes a length-delimited field-15 sub-message, with its body
		// written by the DataModelTag overload of Write. A null list writes nothing.
		List<DataModelTag> tagDatas = metadata.tagDatas;
		if (tagDatas != null)
		{
			// The using block disposes the enumerator. Changing tagDatas while it is being written
			// makes MoveNext throw.
			using (List<DataModelTag>.Enumerator enumerator = tagDatas.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					DataModelTag tagData = enumerator.Current;
					ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
					// The token from StartSubItem must go back to EndSubItem so the writer can
					// close the sub-message and fix its length prefix.
					SubItemToken token = ProtoWriter.StartSubItem(tagData, writer);
					Write(tagData, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		string source_link = metadata.source_link;
		if (source_link != null)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
			ProtoWriter.WriteString(source_link, writer);
		}
		bool unlocked = metadata.unlocked;
		if (unlocked)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(unlocked, writer);
		}
		string localisedDescription = metadata.localisedDescription;
		if (localisedDescription != null)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
			ProtoWriter.WriteString(localisedDescription, writer);
		}
		int cost = metadata.cost;
		// A cost of 0 is omitted, in line with the other int fields.
		if (cost != 0)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteInt32(cost, writer);
		}
		string ownerName = metadata.ownerName;
		if (ownerName != null)
		{
			ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
			ProtoWriter.WriteString(ownerName, writer);
		}
		// Both flags are stored even when false, since the constructor sets them to true.
		bool isOnServer = metadata.isOnServer;
		// isOnServer and isModifiedLocally are written under fields 21 and 22 whatever their
		// value, so these two fields are present in every message.
		ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(isOnServer, writer);
		bool isModifiedLocally = metadata.isModifiedLocally;
		ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(isModifiedLocally, writer);
		bool isInVoxelDrawer = metadata.isInVoxelDrawer;
		// isInVoxelDrawer returns to the usual rule: only true is written.
		if (isInVoxelDrawer)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isInVoxelDrawer, writer);
		}
		string category = metadata.category;
		if (category != null)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
			ProtoWriter.WriteString(category, writer);
		}
		string localisedName = metadata.localisedName;
		if (localisedName != null)
		{
			ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
			ProtoWriter.WriteString(localisedName, writer);
		}
		int assetVersion = metadata.assetVersion;
		// An assetVersion of 0 produces no field 26.
		if (assetVersion != 0)
		{
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
			ProtoWriter.WriteInt32(assetVersion, writer);
		}
		int drawerID = metadata.drawerID;
		if (drawerID != 0)
		{
			ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
			ProtoWriter.WriteInt32(drawerID, writer);
		}
		DateTime unlockedOn = metadata.unlockedOn;
		// unlockedOn is written unconditionally like modificationDate, so field 28 always closes
		// the message.
		ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
		BclHelpers.WriteDateTime(unlockedOn, writer);
	}
}
