/*
 * Holds one account's name, password and optional text, set only by the constructors and read
 * through getter-only properties; the two-argument constructor, which the three-argument one
 * chains to, leaves the text null.
 */
using System;
 
namespace MojaKocka
{
    public class User
    {
        String username;
        public String Username
        {
            get { return username; }
        }

        String pass;
        public String Pass
        {
            get { return pass; }
        }

        String text;
        public String Text
        {
            get { return text; }
        }
 
        public User(String username,String pass)
        {
            this.username = username;
            this.pass = pass;
        }
        
        public User(String username, String pass, string text) : this(username , pass)
        {
            this.text = text;
        }
    }
}
