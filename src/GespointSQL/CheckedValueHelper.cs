/*
 * Converts objects to text, int or bool; null and DBNull become an empty string, so ToInt and
 * ToBool then fall back to 0 and false, as they do for any unparsable text.
 */
using System;

public static class CheckedValueHelper {
    public static int ToInt(object value) {
        int result;
        int.TryParse(ToText(value, 0), out result);
        return result;
    }

    public static bool ToBool(object value) {
        bool result;
        bool.TryParse(ToText(value, 0), out result);
        return result;
    }

    public static string ToText(object value, int length) {
        return value == null || value is DBNull ? string.Empty : value.ToString();
    }
}
