/*
 * Holds four strings, url, id, text and type, as plain auto-properties, together with eighteen
 * parameterless static methods that each return one fixed string literal of hexadecimal digits.
 * The properties and the static methods never refer to one another, so setting a property has no
 * effect on any method result, and no call order is required. Each instance keeps its own four
 * values, while the static methods hold no state at all.
 */
using Microsoft.CSharp.RuntimeBinder;
using Obsalin.ExportersindiaCom.Properties;

namespace Obsalin
{
    public class RequestPost
    {
        /// <summary>
        /// These four properties are auto-properties without checks; each is null until set, and
        /// the lowercase names are exactly the member names that reflection or any name-based
        /// mapping will see.
        /// </summary>
        public string url { get; set; }
        public string id { get; set; }
        public string text { get; set; }
        public string type { get; set; }

        /// <summary>
        /// Returns the same literal every time; there are no arguments, fields or branches, so the
        /// result cannot depend on any instance or earlier call.
        /// </summary>
        public static string bb863272e7aac5c102575f9e909b5a69()
        {
            return "bb0db9b3f6ed17d06681891368cfaa93";
        }

        public static string b88be22b32deede44c79a9dbbceb64d5()
        {
            return "b63d01bfa6220bf72823474652317d40";
        }

        public static string b503e2f076a49eabe828b4e2eddbca4e()
        {
            return "b38504788df6631664fc709649dbb0da";
        }

        public static string bf3490acb93034443c59c972bbbd827f()
        {
            return "a954b0ae751981c37d1a4cd1307028ca";
        }

        public static string b76bbe8fee1bf6f319878fecb4363f7f()
        {
            return "c1e7de62a31db15f667fbaefa20f7545";
        }

        public static string bd48466e6ac24a7361447e2330c108a5()
        {
            return "a071fdf1831df431009e63f20255e4ca";
        }

        public static string c6b20ace6dc29e398225cc09b2027723()
        {
            return "b2ba49eb924eb89ae8a8cc24afbb1c32";
        }

        public static string b3d5ceb622943b32f43d92dae4c3134a()
        {
            return "b8b118c49d5e91b065b07bc988eca022";
        }

        public static string b47de4c9d38de7fc9029aafbf0cc25ab()
        {
            return "b80dba00fda05cead24904086a8bd0f8";
        }

        public static string c888d4cbb0f67a005c1bb18debbe989f()
        {
            return "f72a1c6036a7c9c77b707dad7e233c49";
        }

        public static string ba64f5bd49e9499f24e481ed2fc9453c()
        {
            return "bc1e8f51338356f9ed2faf098eee97bf";
        }

        public static string b1b952adefef633db1cabec508b8bd6b()
        {
            return "b17b2e6e4c1be04bc5c10af41d80be68";
        }

        public static string cb2e5c8a6b7928c990592a2f44b9a689()
        {
            return "f4a9ff583ddac2b3447ebcd4835e8bfe";
        }

        public static string bd445d73fd183d32006abbadbb8e1d80()
        {
            return "b6b1999a7679fcaef2df0e26d11e3c72";
        }

        public static string d786c271075dff308e6b9da49f38fe75()
        {
            return "d3e6df11f733ab463e0ef214175cfb2f";
        }

        public static string b4b6c09d6bbbb2c8b4695c4b9adce2c4()
        {
            return "d16fb36f0911f878998c136191af705e";
        }

        public static string c58b86377e74544a93960c7633a4568d()
        {
            return "bb0a36d621218d48fec2fd33cad02b1c";
        }

        /// <summary>
        /// As with the methods above, the returned literal is fixed, so comparing two results from
        /// this method always finds them equal.
        /// </summary>
        public static string a906c51a9519df762cefe1baebfdf055()
        {
            return "b36dc94d6d6c4bb28974106c403dfa11";
        }
    }
}
