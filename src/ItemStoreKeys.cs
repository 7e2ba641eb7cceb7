/// <summary>
/// Two enums list the same members in order, so matching names share values.
/// </summary>
public enum ItemStoreKeys {

	level_4,
	level_5,


 }

 public enum ItemConstants {

	level_4,
	level_5,


 }
