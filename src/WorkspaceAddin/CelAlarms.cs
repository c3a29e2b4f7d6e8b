/*
 * Holds alarm-related options as plain get/set properties over private fields. Each field starts
 * with its own default: several flags true, a text length of 127, a memory count of 100, and two
 * empty string lists. No property checks its value or changes any other field, so whatever a
 * caller sets is stored and read back unchanged. The name given to the constructor is only handed
 * on to the base Settings class.
 */
using System;
using System.Collections.Generic;

namespace WorkspaceAddin
{
    class CelAlarms:WorkspaceAddin.Settings
    {       
       
        bool cELAdminActive = true;
        bool cELSpontan = true;
        bool cELSysMsgPrint = true;        
        public Boolean CELAdminActive
        {
            get { return cELAdminActive; }
            set { cELAdminActive = value; }
        }
        public Boolean CELSpontan
        {
            get { return cELSpontan; }
            set { cELSpontan = value; }
        }
        public Boolean CELSysMsgPrint
        {
            get { return cELSysMsgPrint; }
            set { cELSysMsgPrint = value; }
        }

        /// <summary>
        /// These are plain ints with no range check. A zero or negative value set through
        /// CELTextLen or CELMemCount is kept as given.
        /// </summary>
        int cELTextLen = 127;        
        int cELMemCount = 100;

        bool editSignature = false;
        bool cELlongDynLimits = false;
        bool saveCelStack = false;
        /// <summary>
        /// This is an int, unlike the bool SaveCelStack, and any value is accepted, including a
        /// negative one.
        /// </summary>
        int celOnlyStack = 0;
        bool alarmCELAcknowledge = true;
        bool cELPokeAck = false;
        int recipeWriteToCEL = 0;
        int recipeChangeToCEL = 0;

        
        /// <summary>
        /// Both lists start empty and non-null, and stay non-null unless a caller assigns null
        /// through the AlarmGroups or AlarmClasses setters.
        /// </summary>
        List<string> alarmClasses = new List<string>();
        List<string> alarmGroups = new List<string>();

        /// <summary>
        /// The constructor does no work of its own beyond passing the name to the base constructor.
        /// </summary>
        public CelAlarms( String _Name )
			: base(_Name)
		{
			
		}

        public bool EditSignature
        {
            get { return editSignature; }
            set { editSignature = value; }
        }
        
        public bool CELLongDynLimits
        {
            get { return cELlongDynLimits; }
            set { cELlongDynLimits = value; }
        }
        
        public int CELTextLen
        {
            get { return cELTextLen; }
            set { cELTextLen = value; }
        }
        
        public int CELMemCount
        {
            get { return cELMemCount; }
            set { cELMemCount = value; }
        }
        public bool SaveCelStack
        {
            get { return saveCelStack; }
            set { saveCelStack = value; }
        }
        public int CelOnlyStack
        {
            get { return celOnlyStack; }
            set { celOnlyStack = value; }
        }
        public bool AlarmCELAcknowledge
        {
            get { return alarmCELAcknowledge; }
            set { alarmCELAcknowledge = value; }
        }
        
        public bool CELPokeAck
        {
            get { return cELPokeAck; }
            set { cELPokeAck = value; }
        }

        public int RecipeWriteToCEL
        {
            get { return recipeWriteToCEL; }
            set { recipeWriteToCEL = value; }
        }
        public int RecipeChangeToCEL
        {
            get { return recipeChangeToCEL; }
            set { recipeChangeToCEL = value; }
        }


        /// <summary>
        /// The getter returns the stored list itself, not a copy. A caller's Add or Remove
        /// therefore changes this object directly, and the setter swaps in the caller's list
        /// reference.
        /// </summary>
        public List<string> AlarmGroups
        {
            get { return alarmGroups; }
            set { alarmGroups = value; }
        }
        public List<string> AlarmClasses
        {
            get { return alarmClasses; }
            set { alarmClasses = value; }
        }
       
    }
    
}
