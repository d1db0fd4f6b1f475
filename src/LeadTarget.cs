/*
 * Holds a name, URL and location as three independent string properties, next to fourteen
 * parameterless static methods that each return one fixed string literal of hexadecimal digits. No
 * member reads or changes another, so instances share no state, and the static methods can be
 * called in any order, any number of times, before or without creating an instance, always giving
 * the same result.
 */
using Microsoft.CSharp.RuntimeBinder;
using Obsalin.ExportersindiaCom.Properties;

namespace Obsalin
{
    public class LeadTarget
    {
        /// <summary>
        /// Name, Url and Location are plain auto-properties with no validation; each stays null
        /// until assigned, so readers must allow for an unset value.
        /// </summary>
        public string Name { get; set; }
        public string Url { get; set; }
        public string Location { get; set; }

        /// <summary>
        /// The result comes straight from a literal, with no input, field or instance involved, so
        /// two calls always return equal strings.
        /// </summary>
        public static string b2bdc8880f71880e6a2e335bd2786b53()
        {
            return "c086b88cb17a95bd0d3bd26f6ec8e25f";
        }

        public static string f952d365fd4cf556fc91d12f8933a95e()
        {
            return "bf279bfa8451441c3f551ef33027d8b0";
        }

        public static string beaa0a031840b43eba2f7f1f06ea8e8b()
        {
            return "d5e9f398b64e686f27a4bab550da1a8f";
        }

        public static string bb1e2b864169858680b4becd114fbe47()
        {
            return "b825b4bca42c79eb551889d914686678";
        }

        public static string eb545a37aa3bc9ee8a6b8de8bd0bb9fa()
        {
            return "b8ab9a5f0b4e8ad7b953b696b9b691f0";
        }

        public static string c0c7e67863901960ff32ad2b8fd3be7a()
        {
            return "a83402fc91ca54f362c09c927eafa1ba";
        }

        public static string bc5b9ef70b99001fb5f0a8e0e885bb74()
        {
            return "e17080d98f5f6860f5dc26336d2a6ff8";
        }

        public static string bb9ab6335908b35be5bd281bddf1adb1()
        {
            return "b25961f7e38688bc9ba33881bb6fb76e";
        }

        public static string f875a5bfaeb31e0aafdfdb772696a04f()
        {
            return "b48b626b65fbde56c692e3290df83440";
        }

        public static string b7c31aa3d392121b6ed61e1ace6c0b29()
        {
            return "bc109bfe741c214b7abfbeac0be177ae";
        }

        public static string b39d247fe1b0d5492e39e1fe44bf57cb()
        {
            return "b54b6b600bdb99065405a15ddfab5539";
        }

        public static string bce03b069fe916b3af8a8957b03f3acf()
        {
            return "f4b0ced6415719124378e7f15a1d1687";
        }

        public static string bbc20c9b619408d2f7f2562ddfc2526b()
        {
            return "b74b9b6ec9c699bbb6e76dcc23f68cad";
        }

        /// <summary>
        /// Like every other static method here, this returns its literal unchanged on each call and
        /// touches no property of any instance.
        /// </summary>
        public static string ef1771e3c80a300c3e5a2af948015db6()
        {
            return "b52e1e9e7cef5b2ddc1c97a0b10d8c2f";
        }
    }
}
