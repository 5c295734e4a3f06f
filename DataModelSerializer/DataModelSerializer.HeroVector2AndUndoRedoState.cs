/*
 * Converts hero customization records, their part setups and colour replacements, 2D vectors,
 * undo/redo states and two enums to and from the protocol buffers wire format through
 * protobuf-net's ProtoReader and ProtoWriter. Each Read loops over field headers and creates its
 * target lazily, so an empty message still yields an instance; when it is given an object, it
 * merges into that object. StartSubItem and EndSubItem bracket nested messages so the reader stays
 * inside each length prefix. Overloads call each other by static type: the hero reader calls the
 * part-setup reader, which calls the colour-replacement reader. Writers skip default scalars and
 * null references, so those fields cost no bytes.
 */
using System.Collections.Generic;

public sealed partial class DataModelSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills value, or a new instance when value is null, from the fields of one message.
	/// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
	/// loop. Fields 1 to 5 map to parts, animationName, animationFrame, skinColor and hairColor.
	/// Any other field number is skipped, so input with extra fields still loads.
	/// </summary>
	private static global::DataModel.DataModelHero Read(global::DataModel.DataModelHero value, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
			{
				// The instance is created on the first field seen rather than before the loop, and
				// NoteObject registers it with the reader as soon as it exists; every case repeats
				// this block.
				if (value == null)
				{
					global::DataModel.DataModelHero dataModelHero = (value = new global::DataModel.DataModelHero());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelHero, source);
				}
				global::DataModel.DataModelHero hero = value;
				// Repeated field 1 appends to the existing parts list when there is one. Reading
				// into a hero that already has 2 parts from a message with 3 part entries leaves
				// 5.
				List<global::DataModel.DataHeroPartSetup> list = hero.parts;
				List<global::DataModel.DataHeroPartSetup> originalList = list;
				if (list == null)
				{
					list = new List<global::DataModel.DataHeroPartSetup>();
				}
				// The do/while reads the first item under the header already consumed.
				// TryReadFieldHeader then takes the next header only when it has the same field
				// number; otherwise it leaves the header for the outer loop. A run of consecutive
				// field-1 entries is read in one pass, and a later separate run appends to the
				// same list.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<global::DataModel.DataHeroPartSetup> list2 = list;
					// Each part is a length-delimited sub-message. StartSubItem confines the
					// nested Read to that length and EndSubItem returns to the outer message, so
					// the pair must stay around the call.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// A null target makes the part reader create a fresh setup for every entry
					// instead of merging into an earlier one.
					global::DataModel.DataHeroPartSetup value2 = Read((global::DataModel.DataHeroPartSetup)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(value2);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				// The property is assigned only when a new list had to be created. When the hero
				// already had a list, it was filled in place and remains the same object.
				global::System.Collections.Generic.List<global::DataModel.DataHeroPartSetup> newList = ((originalList == list) ? null : list);
				if (newList != null)
				{
					hero.parts = newList;
				}
				break;
			}
			case 2:
			{
				if (value == null)
				{
					global::DataModel.DataModelHero dataModelHero4 = (value = new global::DataModel.DataModelHero());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelHero4, source);
				}
				global::DataModel.DataModelHero dataModelHero5 = value;
				global::System.String text = source.ReadString();
				// The null check keeps the current animationName when the reader yields no string.
				if (text != null)
				{
					dataModelHero5.animationName = text;
				}
				break;
			}
			case 3:
			{
				if (value == null)
				{
					global::DataModel.DataModelHero dataModelHero3 = (value = new global::DataModel.DataModelHero());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelHero3, source);
				}
				// Field 3 is a varint int32; when it appears more than once, the last occurrence
				// wins.
				value.animationFrame = source.ReadInt32();
				break;
			}
			case 4:
			{
				if (value == null)
				{
					global::DataModel.DataModelHero dataModelHero6 = (value = new global::DataModel.DataModelHero());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelHero6, source);
				}
				global::DataModel.DataModelHero dataModelHero7 = value;
				// The current skinColor is passed to the colour reader so it can be filled rather
				// than replaced. The field is assigned only when that reader returns a non-null
				// result.
				global::DataModel.SerializableColor colors = value.skinColor;
				global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor value7 = Read(colors, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
				if (value7 != null)
				{
					dataModelHero7.skinColor = value7;
				}
				break;
			}
			case 5:
			{
				if (value == null)
				{
					global::DataModel.DataModelHero dataModelHero2 = (value = new global::DataModel.DataModelHero());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelHero2, source);
				}
				global::DataModel.DataModelHero dataModelHero8 = value;
				global::DataModel.SerializableColor colors2 = value.hairColor;
				global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor value8 = Read(colors2, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token5, source);
				if (value8 != null)
				{
					dataModelHero8.hairColor = value8;
				}
				break;
			}
			default:
			{
				if (value == null)
				{
					global::DataModel.DataModelHero dataModelHero9 = (value = new global::DataModel.DataModelHero());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelHero9, source);
				}
				// Unknown fields are skipped according to their wire type. The instance is still
				// created first, so a message holding only unknown fields returns an object, not
				// null.
				source.SkipField();
				break;
			}
			}
		}
		// Reached when the message had no fields at all, such as a zero-length sub-item, so
		// callers always receive a non-null result.
		if (value == null)
		{
			global::DataModel.DataModelHero dataModelHero10 = (value = new global::DataModel.DataModelHero());
			global::ProtoBuf.ProtoReader.NoteObject(dataModelHero10, source);
		}
		return value;
	}

	/// <summary>
	/// The exact-type check throws for a subclass instance instead of writing it as the base type.
	/// Value must be non-null, because GetType is called on it before anything else.
	/// </summary>
	private static void Write(global::DataModel.SerializableVector2 value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::DataModel.SerializableVector2))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataModel.SerializableVector2), value.GetType());
		}
		float num = value.x;
		// Zero coordinates are left out and read back as the unset default. -0f compares equal to
		// 0f, so it is left out as well, while NaN is not equal to 0f and is written. Each written
		// coordinate costs one header byte plus four fixed bytes.
		if (num != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
			global::ProtoBuf.ProtoWriter.WriteSingle(num, writer);
		}
		float num2 = value.y;
		if (num2 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
			global::ProtoBuf.ProtoWriter.WriteSingle(num2, writer);
		}
	}

	/// <summary>
	/// Fields 1 and 2 set x and y from four-byte floats. A coordinate missing from the message
	/// keeps the value it had in the passed-in object, or the new object's default.
	/// </summary>
	private static global::DataModel.SerializableVector2 Read(global::DataModel.SerializableVector2 value, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
			{
				if (value == null)
				{
					global::DataModel.SerializableVector2 serializableVector3 = (value = new global::DataModel.SerializableVector2());
					global::ProtoBuf.ProtoReader.NoteObject(serializableVector3, source);
				}
				value.x = source.ReadSingle();
				break;
			}
			case 2:
			{
				if (value == null)
				{
					global::DataModel.SerializableVector2 serializableVector = (value = new global::DataModel.SerializableVector2());
					global::ProtoBuf.ProtoReader.NoteObject(serializableVector, source);
				}
				value.y = source.ReadSingle();
				break;
			}
			default:
			{
				if (value == null)
				{
					global::DataModel.SerializableVector2 serializableVector2 = (value = new global::DataModel.SerializableVector2());
					global::ProtoBuf.ProtoReader.NoteObject(serializableVector2, source);
				}
				source.SkipField();
				break;
			}
			}
		}
		if (value == null)
		{
			global::DataModel.SerializableVector2 serializableVector4 = (value = new global::DataModel.SerializableVector2());
			global::ProtoBuf.ProtoReader.NoteObject(serializableVector4, source);
		}
		return value;
	}

	/// <summary>
	/// Writes the enum as field 1 with a varint taken from a fixed table: Spline 0, Polygon 1,
	/// Gear 2, Voxel 3, then HeroHair through HeroSkin as 100 to 113 in the order of
	/// the if chain. The written number comes from this table, so the Read overload below must hold
	/// the exact inverse; a member added here needs the same number there.
	/// </summary>
	private static void Write(global::DataModel.MeshType value, global::ProtoBuf.ProtoWriter writer)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		switch (value)
		{
		case global::DataModel.MeshType.Spline:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case global::DataModel.MeshType.Polygon:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		case global::DataModel.MeshType.Gear:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
		default:
			// The remaining members are matched one at a time down this chain. For example, HeroEar
			// falls past HeroHair, HeroEye, HeroNose and HeroMouth and writes 104.
			if (value != global::DataModel.MeshType.HeroHair)
			{
				if (value != global::DataModel.MeshType.HeroEye)
				{
					if (value != global::DataModel.MeshType.HeroNose)
					{
						if (value != global::DataModel.MeshType.HeroMouth)
						{
							if (value != global::DataModel.MeshType.HeroEar)
							{
								if (value != global::DataModel.MeshType.HeroBeard)
								{
									if (value != global::DataModel.MeshType.HeroHead)
									{
										if (value != global::DataModel.MeshType.HeroCostume)
										{
											if (value != global::DataModel.MeshType.HeroBack)
											{
												if (value != global::DataModel.MeshType.HeroRightHand)
												{
													if (value != global::DataModel.MeshType.HeroBase)
													{
														if (value != global::DataModel.MeshType.HeroAura)
														{
															if (value != global::DataModel.MeshType.HeroPose)
															{
																if (value != global::DataModel.MeshType.HeroSkin)
																{
																	// A value that matches no entry in the table ends
																	// here, so such a value is never written silently.
																	global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
																}
																else
																{
																	global::ProtoBuf.ProtoWriter.WriteInt32(113, writer);
																}
															}
															else
															{
																global::ProtoBuf.ProtoWriter.WriteInt32(112, writer);
															}
														}
														else
														{
															global::ProtoBuf.ProtoWriter.WriteInt32(111, writer);
														}
													}
													else
													{
														global::ProtoBuf.ProtoWriter.WriteInt32(110, writer);
													}
												}
												else
												{
													global::ProtoBuf.ProtoWriter.WriteInt32(109, writer);
												}
											}
											else
											{
												global::ProtoBuf.ProtoWriter.WriteInt32(108, writer);
											}
										}
										else
										{
											global::ProtoBuf.ProtoWriter.WriteInt32(107, writer);
										}
									}
									else
									{
										global::ProtoBuf.ProtoWriter.WriteInt32(106, writer);
									}
								}
								else
								{
									global::ProtoBuf.ProtoWriter.WriteInt32(105, writer);
								}
							}
							else
							{
								global::ProtoBuf.ProtoWriter.WriteInt32(104, writer);
							}
						}
						else
						{
							global::ProtoBuf.ProtoWriter.WriteInt32(103, writer);
						}
					}
					else
					{
						global::ProtoBuf.ProtoWriter.WriteInt32(102, writer);
					}
				}
				else
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(101, writer);
				}
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(100, writer);
			}
			break;
		case global::DataModel.MeshType.Voxel:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			break;
		}
	}

	/// <summary>
	/// Maps the varint back through the inverse of the writer's table; for example, 107 becomes
	/// HeroCostume. Only the varint value is consumed here, not a header. Numbers outside 0 to 3 and 100
	/// to 113 throw, so an unrecognised number fails the load instead of turning into a default.
	/// </summary>
	private static global::DataModel.MeshType Read(global::DataModel.MeshType value, global::ProtoBuf.ProtoReader source)
	{
		// ThrowEnumException throws, so this default never reaches the caller for an unknown
		// number; it only gives result a definite value.
		global::DataModel.MeshType result = default(global::DataModel.MeshType);
		int number = source.ReadInt32();
		switch (number)
		{
		case 0:
			result = global::DataModel.MeshType.Spline;
			break;
		case 1:
			result = global::DataModel.MeshType.Polygon;
			break;
		case 2:
			result = global::DataModel.MeshType.Gear;
			break;
		case 100:
			result = global::DataModel.MeshType.HeroHair;
			break;
		case 101:
			result = global::DataModel.MeshType.HeroEye;
			break;
		case 102:
			result = global::DataModel.MeshType.HeroNose;
			break;
		case 103:
			result = global::DataModel.MeshType.HeroMouth;
			break;
		case 104:
			result = global::DataModel.MeshType.HeroEar;
			break;
		case 105:
			result = global::DataModel.MeshType.HeroBeard;
			break;
		case 106:
			result = global::DataModel.MeshType.HeroHead;
			break;
		case 107:
			result = global::DataModel.MeshType.HeroCostume;
			break;
		case 108:
			result = global::DataModel.MeshType.HeroBack;
			break;
		case 109:
			result = global::DataModel.MeshType.HeroRightHand;
			break;
		case 110:
			result = global::DataModel.MeshType.HeroBase;
			break;
		case 111:
			result = global::DataModel.MeshType.HeroAura;
			break;
		case 112:
			result = global::DataModel.MeshType.HeroPose;
			break;
		case 113:
			result = global::DataModel.MeshType.HeroSkin;
			break;
		case 3:
			result = global::DataModel.MeshType.Voxel;
			break;
		default:
			source.ThrowEnumException(typeof(global::DataModel.MeshType), number);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes fields 2 to 7 and never field 1. Null transform vectors and a null byte buffer are
	/// omitted. Zero zValue and zero shapeID are omitted too, so each reads back as the target's
	/// existing or default value.
	/// </summary>
	private static void Write(global::DataModel.DataModelUndoRedoState value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::DataModel.DataModelUndoRedoState))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataModel.DataModelUndoRedoState), value.GetType());
		}
		global::DataModel.SerializableVector3 serializableVector = value._pos;
		if (serializableVector != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			// The vector goes out as a length-delimited sub-message. StartSubItem opens it and
			// EndSubItem completes its length prefix after the nested Write, so the two must pair
			// up around that call.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(serializableVector, writer);
			Write(serializableVector, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// The same local is reused for rotation and scale, under field numbers 3 and 4. The order
		// of these blocks sets the order on the wire, but the field numbers, not the order, tell
		// the reader which member is which.
		serializableVector = value._rot;
		if (serializableVector != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(serializableVector, writer);
			Write(serializableVector, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
		}
		serializableVector = value._scale;
		if (serializableVector != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(serializableVector, writer);
			Write(serializableVector, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
		}
		float num = value.zValue;
		if (num != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
			global::ProtoBuf.ProtoWriter.WriteSingle(num, writer);
		}
		// The byte buffer is written as an opaque length-prefixed blob, and its contents are not
		// interpreted here.
		byte[] array = value.bufferDataModelShape;
		if (array != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteBytes(array, writer);
		}
		int num2 = value.shapeID;
		// shapeID uses plain int32 varint encoding. A positive ID such as 300 takes two bytes,
		// while any negative ID takes ten.
		if (num2 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		}
	}

	/// <summary>
	/// Reads fields 2 to 7 into the matching members of value, or of a new instance. Field 1, like
	/// any other unlisted number, falls to the default branch and is skipped.
	/// </summary>
	private static global::DataModel.DataModelUndoRedoState Read(global::DataModel.DataModelUndoRedoState value, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 2:
			{
				if (value == null)
				{
					global::DataModel.DataModelUndoRedoState dataModelUndoRedoState2 = (value = new global::DataModel.DataModelUndoRedoState());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelUndoRedoState2, source);
				}
				global::DataModel.DataModelUndoRedoState dataModelUndoRedoState3 = value;
				// The current _pos is handed to the vector reader so an existing vector can be
				// filled in place, and the member is overwritten only on a non-null result.
				// Rotation and scale below take the same steps under fields 3 and 4.
				global::DataModel.SerializableVector3 vector2 = value._pos;
				global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableVector3 value4 = Read(vector2, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
				if (value4 != null)
				{
					dataModelUndoRedoState3._pos = value4;
				}
				break;
			}
			case 3:
			{
				if (value == null)
				{
					global::DataModel.DataModelUndoRedoState dataModelUndoRedoState4 = (value = new global::DataModel.DataModelUndoRedoState());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelUndoRedoState4, source);
				}
				global::DataModel.DataModelUndoRedoState dataModelUndoRedoState5 = value;
				global::DataModel.SerializableVector3 vector3 = value._rot;
				global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableVector3 value5 = Read(vector3, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
				if (value5 != null)
				{
					dataModelUndoRedoState5._rot = value5;
				}
				break;
			}
			case 4:
			{
				if (value == null)
				{
					global::DataModel.DataModelUndoRedoState dataModelUndoRedoState6 = (value = new global::DataModel.DataModelUndoRedoState());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelUndoRedoState6, source);
				}
				global::DataModel.DataModelUndoRedoState dataModelUndoRedoState7 = value;
				global::DataModel.SerializableVector3 vector4 = value._scale;
				global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableVector3 value6 = Read(vector4, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token5, source);
				if (value6 != null)
				{
					dataModelUndoRedoState7._scale = value6;
				}
				break;
			}
			case 5:
			{
				if (value == null)
				{
					global::DataModel.DataModelUndoRedoState dataModelUndoRedoState = (value = new global::DataModel.DataModelUndoRedoState());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelUndoRedoState, source);
				}
				value.zValue = source.ReadSingle();
				break;
			}
			case 6:
			{
				if (value == null)
				{
					global::DataModel.DataModelUndoRedoState dataModelUndoRedoState8 = (value = new global::DataModel.DataModelUndoRedoState());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelUndoRedoState8, source);
				}
				global::DataModel.DataModelUndoRedoState dataModelUndoRedoState9 = value;
				// AppendBytes joins the bytes read onto any array already in bufferDataModelShape.
				// Reading a 3-byte field into an object that holds 4 bytes leaves 7, and two
				// field-6 entries in one message are concatenated.
				byte[] array = global::ProtoBuf.ProtoReader.AppendBytes(value.bufferDataModelShape, source);
				if (array != null)
				{
					dataModelUndoRedoState9.bufferDataModelShape = array;
				}
				break;
			}
			case 7:
			{
				if (value == null)
				{
					global::DataModel.DataModelUndoRedoState dataModelUndoRedoState10 = (value = new global::DataModel.DataModelUndoRedoState());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelUndoRedoState10, source);
				}
				value.shapeID = source.ReadInt32();
				break;
			}
			default:
			{
				if (value == null)
				{
					global::DataModel.DataModelUndoRedoState dataModelUndoRedoState11 = (value = new global::DataModel.DataModelUndoRedoState());
					global::ProtoBuf.ProtoReader.NoteObject(dataModelUndoRedoState11, source);
				}
				source.SkipField();
				break;
			}
			}
		}
		if (value == null)
		{
			global::DataModel.DataModelUndoRedoState dataModelUndoRedoState12 = (value = new global::DataModel.DataModelUndoRedoState());
			global::ProtoBuf.ProtoReader.NoteObject(dataModelUndoRedoState12, source);
		}
		return value;
	}

	/// <summary>
	/// Writes field 1 as a varint holding 0 to 21, one number per listed member. A value not in the
	/// switch, such as an arbitrary integer cast to the enum, reaches ThrowEnumException. The Read
	/// overload below holds the inverse table, so both switches must change together with the same
	/// numbers.
	/// </summary>
	private static void Write(global::DataModel.UndoRedoType value, global::ProtoBuf.ProtoWriter writer)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		switch (value)
		{
		case global::DataModel.UndoRedoType.NoneType:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case global::DataModel.UndoRedoType.NewType:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		case global::DataModel.UndoRedoType.DeleteType:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
		case global::DataModel.UndoRedoType.Move:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			break;
		case global::DataModel.UndoRedoType.Scale:
			global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			break;
		case global::DataModel.UndoRedoType.Rotate:
			global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			break;
		case global::DataModel.UndoRedoType.ZChange:
			global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			break;
		case global::DataModel.UndoRedoType.ColorChange:
			global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
			break;
		case global::DataModel.UndoRedoType.TextureChange:
			global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
			break;
		case global::DataModel.UndoRedoType.TextChange:
			global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
			break;
		case global::DataModel.UndoRedoType.ShapeChange:
			global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
			break;
		case global::DataModel.UndoRedoType.OutlineThickness:
			global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
			break;
		case global::DataModel.UndoRedoType.VideoChange:
			global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
			break;
		case global::DataModel.UndoRedoType.Group:
			global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
			break;
		case global::DataModel.UndoRedoType.Ungroup:
			global::ProtoBuf.ProtoWriter.WriteInt32(14, writer);
			break;
		case global::DataModel.UndoRedoType.NewDrawnShape:
			global::ProtoBuf.ProtoWriter.WriteInt32(15, writer);
			break;
		case global::DataModel.UndoRedoType.BooleanChange:
			global::ProtoBuf.ProtoWriter.WriteInt32(16, writer);
			break;
		case global::DataModel.UndoRedoType.ChangeHeroPart:
			global::ProtoBuf.ProtoWriter.WriteInt32(17, writer);
			break;
		case global::DataModel.UndoRedoType.ChangeHeroPresetColour:
			global::ProtoBuf.ProtoWriter.WriteInt32(18, writer);
			break;
		case global::DataModel.UndoRedoType.ChangeHeroSkinColour:
			global::ProtoBuf.ProtoWriter.WriteInt32(19, writer);
			break;
		case global::DataModel.UndoRedoType.ChangeHeroHairColour:
			global::ProtoBuf.ProtoWriter.WriteInt32(20, writer);
			break;
		case global::DataModel.UndoRedoType.CompleteHeroChange:
			global::ProtoBuf.ProtoWriter.WriteInt32(21, writer);
			break;
		default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
	}

	/// <summary>
	/// Inverse of the writer's table; for example, wire 14 gives Ungroup. Numbers below 0 or
	/// above 21 throw instead of returning the NoneType default.
	/// </summary>
	private static global::DataModel.UndoRedoType Read(global::DataModel.UndoRedoType value, global::ProtoBuf.ProtoReader source)
	{
		global::DataModel.UndoRedoType result = default(global::DataModel.UndoRedoType);
		int number = source.ReadInt32();
		switch (number)
		{
		case 0:
			result = global::DataModel.UndoRedoType.NoneType;
			break;
		case 1:
			result = global::DataModel.UndoRedoType.NewType;
			break;
		case 2:
			result = global::DataModel.UndoRedoType.DeleteType;
			break;
		case 3:
			result = global::DataModel.UndoRedoType.Move;
			break;
		case 4:
			result = global::DataModel.UndoRedoType.Scale;
			break;
		case 5:
			result = global::DataModel.UndoRedoType.Rotate;
			break;
		case 6:
			result = global::DataModel.UndoRedoType.ZChange;
			break;
		case 7:
			result = global::DataModel.UndoRedoType.ColorChange;
			break;
		case 8:
			result = global::DataModel.UndoRedoType.TextureChange;
			break;
		case 9:
			result = global::DataModel.UndoRedoType.TextChange;
			break;
		case 10:
			result = global::DataModel.UndoRedoType.ShapeChange;
			break;
		case 11:
			result = global::DataModel.UndoRedoType.OutlineThickness;
			break;
		case 12:
			result = global::DataModel.UndoRedoType.VideoChange;
			break;
		case 13:
			result = global::DataModel.UndoRedoType.Group;
			break;
		case 14:
			result = global::DataModel.UndoRedoType.Ungroup;
			break;
		case 15:
			result = global::DataModel.UndoRedoType.NewDrawnShape;
			break;
		case 16:
			result = global::DataModel.UndoRedoType.BooleanChange;
			break;
		case 17:
			result = global::DataModel.UndoRedoType.ChangeHeroPart;
			break;
		case 18:
			result = global::DataModel.UndoRedoType.ChangeHeroPresetColour;
			break;
		case 19:
			result = global::DataModel.UndoRedoType.ChangeHeroSkinColour;
			break;
		case 20:
			result = global::DataModel.UndoRedoType.ChangeHeroHairColour;
			break;
		case 21:
			result = global::DataModel.UndoRedoType.CompleteHeroChange;
			break;
		default:
			source.ThrowEnumException(typeof(global::DataModel.UndoRedoType), number);
			break;
		}
		return result;
	}

	/// <summary>
	/// Emits meshUID as field 1 when it is non-null, and each colour replacement as its own field-2
	/// sub-message in list order. An empty list and a null list both produce no field-2 bytes. On
	/// reading, the two cannot be told apart, and colorReplacements keeps whatever the target
	/// already had.
	/// </summary>
	private static void Write(global::DataModel.DataHeroPartSetup value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::DataModel.DataHeroPartSetup))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataModel.DataHeroPartSetup), value.GetType());
		}
		global::System.String text = value.meshUID;
		if (text != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		List<global::DataModel.DataColorReplacement> list = value.colorReplacements;
		if (list != null)
		{
			List<global::DataModel.DataColorReplacement> list2 = list;
			// Repeated messages are written unpacked, with one header and one length-prefixed
			// sub-item per entry. This matches the reader's do/while loop, which consumes
			// consecutive entries with the same field number.
			foreach (global::DataModel.DataColorReplacement item in list2)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Field 1 fills meshUID, and each run of field-2 sub-messages adds colour replacements;
	/// unknown fields are skipped. The hero reader calls this with a null target, so each part
	/// entry builds a new setup.
	/// </summary>
	private static global::DataModel.DataHeroPartSetup Read(global::DataModel.DataHeroPartSetup value, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
			{
				if (value == null)
				{
					global::DataModel.DataHeroPartSetup dataHeroPartSetup = (value = new global::DataModel.DataHeroPartSetup());
					global::ProtoBuf.ProtoReader.NoteObject(dataHeroPartSetup, source);
				}
				global::DataModel.DataHeroPartSetup dataHeroPartSetup2 = value;
				global::System.String text = source.ReadString();
				if (text != null)
				{
					dataHeroPartSetup2.meshUID = text;
				}
				break;
			}
			case 2:
			{
				if (value == null)
				{
					global::DataModel.DataHeroPartSetup dataHeroPartSetup3 = (value = new global::DataModel.DataHeroPartSetup());
					global::ProtoBuf.ProtoReader.NoteObject(dataHeroPartSetup3, source);
				}
				global::DataModel.DataHeroPartSetup dataHeroPartSetup4 = value;
				// As with hero parts, entries are appended to an existing list, and the property
				// is reassigned only when a new list was created. Each entry is read into a fresh
				// object.
				List<global::DataModel.DataColorReplacement> list = dataHeroPartSetup4.colorReplacements;
				List<global::DataModel.DataColorReplacement> originalList = list;
				if (list == null)
				{
					list = new List<global::DataModel.DataColorReplacement>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					List<global::DataModel.DataColorReplacement> list2 = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::DataModel.DataColorReplacement value2 = Read((global::DataModel.DataColorReplacement)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(value2);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				global::System.Collections.Generic.List<global::DataModel.DataColorReplacement> newList = ((originalList == list) ? null : list);
				if (newList != null)
				{
					dataHeroPartSetup4.colorReplacements = newList;
				}
				break;
			}
			default:
			{
				if (value == null)
				{
					global::DataModel.DataHeroPartSetup dataHeroPartSetup5 = (value = new global::DataModel.DataHeroPartSetup());
					global::ProtoBuf.ProtoReader.NoteObject(dataHeroPartSetup5, source);
				}
				source.SkipField();
				break;
			}
			}
		}
		if (value == null)
		{
			global::DataModel.DataHeroPartSetup dataHeroPartSetup6 = (value = new global::DataModel.DataHeroPartSetup());
			global::ProtoBuf.ProtoReader.NoteObject(dataHeroPartSetup6, source);
		}
		return value;
	}

	/// <summary>
	/// Writes colorToReplace as field 1 and targetColor as field 2, each as a length-delimited
	/// colour sub-message. A null colour is omitted, so on reading that member keeps whatever the
	/// target object already holds.
	/// </summary>
	private static void Write(global::DataModel.DataColorReplacement value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::DataModel.DataColorReplacement))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataModel.DataColorReplacement), value.GetType());
		}
		global::DataModel.SerializableColor serializableColor = value.colorToReplace;
		if (serializableColor != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(serializableColor, writer);
			Write(serializableColor, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		serializableColor = value.targetColor;
		if (serializableColor != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(serializableColor, writer);
			Write(serializableColor, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
		}
	}

	/// <summary>
	/// Each colour is read as a sub-message, starting from the colour object the target already
	/// has. The member is replaced only by a non-null result, and a field absent from the message
	/// leaves its member untouched.
	/// </summary>
	private static global::DataModel.DataColorReplacement Read(global::DataModel.DataColorReplacement value, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
			{
				if (value == null)
				{
					global::DataModel.DataColorReplacement dataColorReplacement = (value = new global::DataModel.DataColorReplacement());
					global::ProtoBuf.ProtoReader.NoteObject(dataColorReplacement, source);
				}
				global::DataModel.DataColorReplacement dataColorReplacement2 = value;
				global::DataModel.SerializableColor colors = value.colorToReplace;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor value4 = Read(colors, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (value4 != null)
				{
					dataColorReplacement2.colorToReplace = value4;
				}
				break;
			}
			case 2:
			{
				if (value == null)
				{
					global::DataModel.DataColorReplacement dataColorReplacement3 = (value = new global::DataModel.DataColorReplacement());
					global::ProtoBuf.ProtoReader.NoteObject(dataColorReplacement3, source);
				}
				global::DataModel.DataColorReplacement dataColorReplacement4 = value;
				global::DataModel.SerializableColor colors2 = value.targetColor;
				global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor value5 = Read(colors2, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
				if (value5 != null)
				{
					dataColorReplacement4.targetColor = value5;
				}
				break;
			}
			default:
			{
				if (value == null)
				{
					global::DataModel.DataColorReplacement dataColorReplacement5 = (value = new global::DataModel.DataColorReplacement());
					global::ProtoBuf.ProtoReader.NoteObject(dataColorReplacement5, source);
				}
				source.SkipField();
				break;
			}
			}
		}
		if (value == null)
		{
			global::DataModel.DataColorReplacement dataColorReplacement6 = (value = new global::DataModel.DataColorReplacement());
			global::ProtoBuf.ProtoReader.NoteObject(dataColorReplacement6, source);
		}
		return value;
	}

	/// <summary>
	/// Returns the position of type in knownTypes as its key, or -1 when the list does not contain
	/// it. IList.IndexOf compares with Equals, so only the exact Type matches, and a subclass of a
	/// listed type gets -1. Keys follow the order of knownTypes, so reordering that list changes
	/// every key.
	/// </summary>
	protected override int GetKeyImpl(global::System.Type type)
	{
		return ((global::System.Collections.IList)knownTypes).IndexOf(type);
	}
}
