/*
 * Pairs a display string with an arbitrary Tag object, and ToString returns that string.
 */
namespace EzShip
{
     public class myObject
    {  
        private string _string;
        private object _tag = null;

        public myObject(string s)
        {
                _string = s;
        }
          
        public myObject()
        {
        }

        public void SetString(string s)
        {
            _string = s;
        }

        public object Tag
        { 	
             get{ return _tag;} 
             set{ _tag = value ; }
        }

        public override string ToString()
        {
            // Returns null if the parameterless constructor was used and SetString was never
            // called.
            return _string;
        }
     }
}
