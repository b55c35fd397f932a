/*
 * Value struct whose customizationSymbols field holds an ArrayList reference, so every copy of the
 * struct shares that one list.
 */
using System
 ;

namespace GenericCoreDLL
{
    public struct Customization
    {
        
       public String customizationID ;
       public String customizationName ;
       public String customizationString ;
       public Boolean isDefault ;
       public System.Collections.ArrayList customizationSymbols ;
    }
}
