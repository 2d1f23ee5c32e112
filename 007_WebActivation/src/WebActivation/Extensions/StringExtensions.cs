using System;

namespace ServiceTool.WebActivation.Extensions
{
    /// <summary>
    /// 文字列の拡張メソッド
    /// </summary>
    static public class StringExtensions
    {
        /// <summary>null を含めて同じ文字列か</summary>
        static public bool IsKeyword(this string? x, string? keyword) => string.Equals(x, keyword, StringComparison.Ordinal);

        /// <summary>指定の文字列で始まるか</summary>
        static public bool IsKeyStart(this string? x, string prefix) => x?.StartsWith(prefix, StringComparison.Ordinal) ?? false;

        /// <summary>null・空文字でないか</summary>
        static public bool IsNotEmpty(this string? x) => !string.IsNullOrEmpty(x);
    }
}
