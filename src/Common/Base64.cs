/*
 * Converts strings to and from Base64 through a chosen text encoding. The UTF-8 overloads forward
 * to the versions that take an encoding. When conversion fails, each method returns its input
 * unchanged instead of throwing.
 */
using System;
using System.Text;

namespace Common{  
   public  sealed class Base64{

   //加密
   public static string EncodeBase64(Encoding encode, string source){

         string result=string.Empty;

         byte[] bytes=encode.GetBytes(source);

         try{
                result=Convert.ToBase64String(bytes);         
         }
         catch{
                 result = source;             
         }

         return result;
    }


     //以UTF8编码
     public  static string EncodeBase64(string source){
        return EncodeBase64(Encoding.UTF8, source);
     }

    //解密
      public static string DecodeBase64(Encoding encode,string result)
      {
        string decode=string.Empty;

        try
        {
             // Malformed input, such as a length that is not a multiple of four, is caught below
             // and returned as is; for example "abc" comes back as "abc".
             byte[] bytes=Convert.FromBase64String(result);
             decode=encode.GetString(bytes);
        }

        catch
        {
             decode=result;
        }

        return decode;
       }


       //以UTF8解码
       public static string DecodeBase64(string result)
       {
        return DecodeBase64(Encoding.UTF8,result);
       }
  }
}
