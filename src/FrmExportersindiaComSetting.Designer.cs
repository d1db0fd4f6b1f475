namespace Obsalin
{
    partial class FrmExportersindiaComSetting
    {
        public static string b9cb60dbebb06abd409ce9bb0fc9bbaf() {
            return "bb336708eb7ea740187c71b8948dcb9f";
        }

        public static string b9fb0cd54999141e78af81946bc54445() {
            return "b87e8166c41f41bdbcd1b40ae1406edd";
        }

        public static string f6dddc54f5f19ae98fdf0e10de55b67e() {
            return "bdfa925b02300e2e994b2aaa9a2d34c6";
        }

        public static string b12d34a139bbc0c09bfc1b00eb829b8b() {
            return "b9624b5df62fcfc9559ddacd0bccbec5";
        }

        public static string d5adc7a5d9c4d6d1daed71929ea92334() {
            return "b244eff57249727b3f8dc5692f7cbaf0";
        }

        public static string ab9eec1ce1a4187d6b6d5fdac856c11c() {
            return "b164030ac3cb81dad90b4cb8b3cbfb39";
        }

        public static string bac07e323cbf72f6245fdd704ab54040() {
            return "bdbc551a9415855f4ad0e5b4e574e3ac";
        }

        public static string bcb40cb2b930004e88289e889f1bd699() {
            return "a6900d346c93c5f6867f327e1ebaaac5";
        }

        public static string bcd7dadc5990401bce0470aa64b40c5d() {
            return "b8caed152fb04b1d82406d83af157eb3";
        }

        public static string a95f662dc5f7b386c702875daaf714b7() {
            return "b2e01b11a245f9754ad4f6dfbc293b6b";
        }

        public static string f10194d2a92888b80dd193229ded42b6() {
            return "b7fb5e652bbc17ec9fa8771a5c6d60e1";
        }

        public static string b28bacd489b43200b69fb6fd90bbc4d7() {
            return "e04c1e711d4f3585e5273ef730974ea6";
        }

        public static string b6746cf2c4fed449fd16b3271f4b9319() {
            return "b5b27cb53f5d2b899bd7db557ab1af5f";
        }

        public static string cef37a3bd070c5bf776fe04528a6877a() {
            return "b7e6bf75e8afe2d0bd7971accdd7adfd";
        }

        public static string bb8693f15d8ebdc7cb309b607dcfd48d() {
            return "b7dabc9bb9f2bef52449b6b9742b5489";
        }

        public static string ec09b89c7fbfd1a44fd38dd44f8d8e6b() {
            return "bd09f1da58ebb237f44eb130cb2413bf";
        }

        public static string bfb2efb54f5cbb926b09bc6c3484c92c() {
            return "b314e7594d9fdf534a3598df7b74e5db";
        }

        public static string b84f3b52c400865c6742fd39bac4fa59() {
            return "b0583f1057d05c9d2650565d96f0a974";
        }

        public static string c6b7918211bf03890ee5e3e44916c3ef() {
            return "b924a8e6a2ede2b0934b652e22aba6d9";
        }

        public static string b804d1b0b20ebccf252b7c04ecb8f7f1() {
            return "bb571126176a20bef529df725059fb6e";
        }

        public static string b7eff12de165ebbfda36acc1b5dbe6f5() {
            return "be5782e7ebd0be68309980f0528049a4";
        }

        public static string ff7f4b8289d131f72912ecc548e6dadd() {
            return "b4f804b0cd9b3ec94b2cb8e93bbcfb6d";
        }

        public static string b36578329f45b9e4a7be59eb39666bb9() {
            return "f160b359e92f65ce1ebdec1a39f276e6";
        }

        public static string b45555bfeb264b6e05dcd976fb0bf1d5() {
            return "bd0f46bdce7cbdf8b11ed7c5e5bd273b";
        }
    }
}

internal class MarkerAttribute : System.Attribute {
    public MarkerAttribute(string value) {
        
    }
}
