/*
 * Resolves a component's parameters from three tables. The caller's values sit in m_paramValues;
 * the defaults come from configuration completed with built-in defaults; and per-key "empty"
 * sentinel values mark a parameter as not set. The constructor keeps copies of the empty and
 * built-in tables. InitializeDefaultValues must run before the getters or the default-selection
 * methods that read m_defaultValues, since it starts out null. Most getters treat a caller's value
 * equal to the sentinel as unset and fall back to the default. Subclasses build the two tables
 * with AddEmptyDefaultValue.
 */
using System;
using System.Text;
using IxmeNia.Util;

namespace IxmeNia.STC.Plugins
{
    public class ParamsHandlerBase
    {
        /// <summary>
        /// Stores a Clone() of each table rather than the caller's instances. Neither argument may
        /// be null, because Clone is called on both.
        /// </summary>
        public ParamsHandlerBase(DObject emptyValues, DObject builtinDefaults)
        {
            m_emptyValues = emptyValues.Clone();
            m_builtinDefaults = builtinDefaults.Clone();
        }

        public virtual DObject ParamValues
        {
            get
            {
                return m_paramValues;
            }
            // Clears and refills the existing object instead of replacing it, so a reference
            // obtained from the getter still sees the new values.
            set
            {
                m_paramValues.Clear();
                m_paramValues.CopyFrom(value);
            }
        }

        public virtual DObject DefaultValues
        {
            get
            {
                return m_defaultValues;
            }
        }

        /// <summary>
        /// Copies the configuration into a new object, then fills it from the built-in defaults.
        /// For example, with config {width:0}, empty {width:0} and builtins {width:200,
        /// height:300}, height is added because it is missing, and width becomes 200 because 0
        /// equals its sentinel. The result is also returned.
        /// </summary>
        public virtual DObject InitializeDefaultValues(DObject defaultConfig)
        {
            m_defaultValues = new DObject();
            m_defaultValues.CopyFrom(defaultConfig);

            DObject defaultEmptyValues = m_emptyValues;
            DObject builtinDefaults = m_builtinDefaults;
            if (defaultEmptyValues == null || builtinDefaults == null)
            {
                System.Console.WriteLine("ParamsHandler.InitializeDefaultValues: [Warning] EmptyValue/BuiltinDefaults is null!");
                return m_defaultValues;
            }
            TryCompleteDObjectValues(m_defaultValues, builtinDefaults, defaultEmptyValues);
            return m_defaultValues;
        }

        /// <summary>
        /// Returns an empty object when there are no defaults, and every default when no parameters
        /// are set; otherwise it returns only the defaults that the set parameters leave unfilled.
        /// </summary>
        public virtual DObject SelectDefaultsByEmpty()
        {
            DObject resultValues = new DObject();
            if (m_defaultValues != null && m_defaultValues.Count != 0)
            {
                if (m_paramValues == null || m_paramValues.Count == 0)
                {
                    resultValues.CopyFrom(m_defaultValues);
                }
                else
                {
                    resultValues.CopyFrom(SelectDefaultsByEmpty(m_paramValues, m_defaultValues, m_emptyValues));
                }
            }
            return resultValues;
        }


        /// <summary>
        /// The result holds only the keys whose default applies, not a full merge. For example,
        /// defaults {a:5, b:7}, params {a:0, b:3} and empty {a:0, b:0} give {a:5}. A null defaults
        /// table or a null empty table yields an empty result, and null params yield every default.
        /// </summary>
        public static DObject SelectDefaultsByEmpty(DObject paramValues, DObject defaultValues, DObject emptyValues)
        {
            DObject resultValues = new DObject();
            if (defaultValues == null)
            {
                return resultValues;
            }
            if (emptyValues == null)
            {
                return resultValues;
            }
            if (paramValues != null && paramValues.Count >= 0)
            {
                foreach (var defaultItem in defaultValues)
                {
                    // A key missing from the parameters always takes its default.
                    if (!paramValues.ContainsKey(defaultItem.Key))
                    {
                        resultValues[defaultItem.Key] = defaultItem.Value;
                    }
                    else if (defaultItem.Value is int[])
                    {
                        int[] intArr = paramValues.GetIntArr(defaultItem.Key);
                        if (intArr == null || intArr.Length == 0)
                        {
                            resultValues[defaultItem.Key] = defaultItem.Value;
                        }
                    }
                    else if (defaultItem.Value is double[])
                    {
                        double[] dbArr = paramValues.GetDoubleArr(defaultItem.Key);
                        if (dbArr == null || dbArr.Length == 0)
                        {
                            resultValues[defaultItem.Key] = defaultItem.Value;
                        }
                    }                    
                    else if (defaultItem.Value is DObject)
                    {
                        // Nested objects are always written to the result, even when the recursion
                        // selects nothing. If the empty table has no matching sub-object, the
                        // recursion gets null and returns an empty object.
                        DObject childValue = SelectDefaultsByEmpty(paramValues.GetDObject(defaultItem.Key, null), (defaultItem.Value as DObject), emptyValues.GetDObject(defaultItem.Key, null));                        
                        resultValues[defaultItem.Key] = childValue;
                    }
                    else
                    {
                        // object.Equals compares the boxed values, so the types must match: an int
                        // 0 sentinel does not equal a double 0.0 parameter, and that parameter
                        // then keeps its value.
                        if (object.Equals(paramValues.Get(defaultItem.Key, null), emptyValues.Get(defaultItem.Key, null)))
                        {
                            resultValues[defaultItem.Key] = defaultItem.Value;
                        }
                    }
                }
            }
            else
            {
                resultValues.CopyFrom(defaultValues);
            }
            return resultValues;
        }

        //"配置表值"赋值到"目标值": 此方法的作用就是保证[目标值]和[配置表值]有相同"结构"子属性,不同子属性的值设置成"配置表值"
        protected void TryCompleteDObjectValues(DObject targetValues, DObject refValues, DObject emptyValues)
        {
            if (targetValues == null || refValues == null)
            {
                return;
            }

            // With no empty table, no existing key matches a sentinel, so only missing keys get
            // added.
            if (emptyValues == null)
            {
                emptyValues = new DObject();
            }

            foreach (var refItem in refValues)
            {
                if (!targetValues.ContainsKey(refItem.Key))
                {
                    targetValues[refItem.Key] = refItem.Value;
                }
                else
                {
                    if (emptyValues.ContainsKey(refItem.Key))
                    {
                        if (refItem.Value != null)
                        {
                            if (refItem.Value is int[])
                            {
                                int[] intArr = targetValues.GetIntArr(refItem.Key);
                                if (intArr == null || intArr.Length == 0)
                                {
                                    targetValues[refItem.Key] = refItem.Value;
                                }
                            }
                            else if (refItem.Value is double[])
                            {
                                double[] dbArr = targetValues.GetDoubleArr(refItem.Key);
                                if (dbArr == null || dbArr.Length == 0)
                                {
                                    targetValues[refItem.Key] = refItem.Value;
                                }
                            }
                            else if (refItem.Value is DObject)
                            {
                                // Fills the nested target object from the nested reference and
                                // nested sentinels, then stores the object back under the same
                                // key.
                                DObject childOne = targetValues.GetDObject(refItem.Key, null);                                
                                DObject childOther = emptyValues.GetDObject(refItem.Key, null);
                                TryCompleteDObjectValues(childOne, (DObject)refItem.Value, childOther);
                                targetValues[refItem.Key] = childOne;
                            }
                            else if (object.Equals(emptyValues.Get(refItem.Key, null), targetValues.Get(refItem.Key, null)))
                            {
                                // This is the same value as refItem.Value; it is used only when
                                // the target still holds the sentinel.
                                targetValues[refItem.Key] = refValues[refItem.Key];
                            }
                        }
                    }
                }
            }
        }

        [Obsolete("此方法已弃用，请使用GetIntValue代替")]
        public virtual int GetIntegerValue(string paramName)
        {
            return GetIntValue(paramName);
        }

        /// <summary>
        /// Follows a different rule from the other scalar getters. A caller's value is used
        /// whenever its key is present, even if it equals the sentinel. The default is used only
        /// when the key is absent, and the sentinel (or false) is the last fallback.
        /// m_defaultValues must be initialised whenever the key is not in the parameters.
        /// </summary>
        public virtual bool GetBoolValue(string paramName)
        {
            bool value = false;
            if (m_emptyValues.ContainsKey(paramName))
            {
                value = m_emptyValues.GetBool( paramName, false);
            }
            else
            {
                System.Console.WriteLine("[Warning] ParametersHandlerBase.GetBoolValue: There are no value for key - " + paramName);
            }

            bool inputValue = value;
            if (m_paramValues.ContainsKey(paramName))
            {
                inputValue = m_paramValues.GetBool(paramName, value);
            }
            else if (m_defaultValues.ContainsKey(paramName))
            {
                inputValue = m_defaultValues.GetBool(paramName, value);
            }

            return inputValue;
        }

        /// <summary>
        /// For example, with sentinel 0, default 200 and a parameter of 0, the result is 200; with
        /// a parameter of 150, it is 150. A key missing from the empty table skips the defaults
        /// entirely and returns the parameter, or 0.
        /// </summary>
        public virtual int GetIntValue(string paramName)
        {
            int emptyValue = 0;
            bool bFound = false;
            if (m_emptyValues.ContainsKey(paramName))
            {
                emptyValue = m_emptyValues.GetInt(paramName, 0);
                bFound = true;
            }
            else
            {
                System.Console.WriteLine("[Warning] ParametersHandlerBase.GetIntValue: There are no value for key - " + paramName);
            }

            int inputValue = emptyValue;
            if (m_paramValues.ContainsKey(paramName))
            {
                inputValue = m_paramValues.GetInt(paramName, inputValue);
            }

            if (!bFound || emptyValue != inputValue)
            {
                return inputValue;
            }

            // If the defaults lack the key, the sentinel value falls through unchanged.
            inputValue = m_defaultValues.GetInt(paramName, inputValue);

            return inputValue;
        }

        /// <summary>
        /// Without a sentinel entry, emptyValue stays double.MaxValue, so an unset parameter
        /// returns double.MaxValue. VerifyDoubleValue looks for that same value by default. The
        /// sentinel check uses exact equality.
        /// </summary>
        public virtual double GetDoubleValue(string paramName)
        {
            double emptyValue = double.MaxValue;
            bool bFound = false;
            if (m_emptyValues.ContainsKey(paramName))
            {
                emptyValue = m_emptyValues.GetDouble(paramName, 0.0);
                bFound = true;
            }
            else
            {
                System.Console.WriteLine("[Warning] ParametersHandlerBase.GetDoubleValue: There are no value for key - " + paramName);
            }

            double inputValue = emptyValue;
            if (m_paramValues.ContainsKey(paramName))
            {
                inputValue = m_paramValues.GetDouble(paramName, inputValue);
            }

            if (!bFound || emptyValue != inputValue)
            {
                return inputValue;
            }

            inputValue = m_defaultValues.GetDouble(paramName, inputValue);

            return inputValue;
        }

        /// <summary>
        /// Null is normalised to "" on both sides, so a null parameter matches an empty-string
        /// sentinel and falls back to the default.
        /// </summary>
        public virtual string GetStringValue(string paramName)
        {
            string emptyValue = "";
            bool bFound = false;
            if (m_emptyValues.ContainsKey(paramName))
            {
                emptyValue = m_emptyValues.GetString(paramName, "");
                bFound = true;
                if (emptyValue == null) emptyValue = "";
            }
            else
            {
                System.Console.WriteLine("[Warning] ParametersHandlerBase.GetStringValue: There are no value for key - " + paramName);
            }

            string inputValue = emptyValue;
            if (m_paramValues.ContainsKey(paramName))
            {
                inputValue = m_paramValues.GetString(paramName, inputValue);                
            }

            if (inputValue == null) inputValue = "";

            if (!bFound || !emptyValue.Equals(inputValue))
            {
                return inputValue;
            }

            inputValue = m_defaultValues.GetString(paramName, inputValue);
            
            return inputValue;
        }

        [Obsolete("此方法已弃用，请使用GetIntArrayValue代替")]
        public virtual int[] GetIntegerArrayValue(string paramName)
        {
            return GetIntArrayValue(paramName);
        }

        /// <summary>
        /// No sentinel is used: a missing, null or zero-length parameter array takes the default
        /// array. The array returned is a copy made with Array.Clone, so a caller can change it
        /// without changing the stored tables.
        /// </summary>
        public virtual int[] GetIntArrayValue(string paramName)
        {
            int[] resultArr = null;
            if (m_paramValues.ContainsKey(paramName))
            {
                resultArr = m_paramValues.GetIntArr(paramName);
            }

            if (m_defaultValues.ContainsKey(paramName))
            {
                if (resultArr == null || resultArr.Length == 0)
                {
                    resultArr = m_defaultValues.GetIntArr(paramName);
                }
            }

            if (resultArr == null)
            {
                return null;
            }
            return resultArr.Clone() as int[];
        }

        public virtual double[] GetDoubleArrayValue(string paramName)
        {
            double[] resultArr = null;
            if (m_paramValues.ContainsKey(paramName))
            {
                resultArr = m_paramValues.GetDoubleArr(paramName);
            }

            if (m_defaultValues.ContainsKey(paramName))
            {
                if (resultArr == null || resultArr.Length == 0)
                {
                    resultArr = m_defaultValues.GetDoubleArr(paramName);
                }
            }

            if (resultArr == null)
            {
                return null;
            }
            return resultArr.Clone() as double[];
        }

        /// <summary>
        /// Returns a separate object: a Clone() of the parameter sub-object, or a new DObject when
        /// there is none. It is then completed from the default sub-object by the same rules as
        /// TryCompleteDObjectValues. Without a default sub-object, the copy is returned as it is.
        /// </summary>
        public virtual DObject GetDObjectValue(string paramName)
        {
            DObject inputValues = m_paramValues.GetDObject(paramName, null);
            if (inputValues == null)
            {
                inputValues = new DObject();
            }
            else
            {
                inputValues = inputValues.Clone();                
            }

            DObject defaultValues = m_defaultValues.GetDObject(paramName, null);
            if (defaultValues == null)
            {
                return inputValues;
            }

            DObject emptyValues= m_emptyValues.GetDObject(paramName, null);
            TryCompleteDObjectValues(inputValues, defaultValues, emptyValues);

            return inputValues;
        }

        /// <summary>
        /// Walks the tree recursively and compares each double with errorValue using object.Equals.
        /// A warning line is written only when bEnableAssert is false; the method changes nothing
        /// and returns nothing.
        /// </summary>
        public static void VerifyDoubleValue(DObject rootProps, double errorValue = double.MaxValue, bool bEnableAssert = true)
        {
            if (rootProps == null)
            {
                return;
            }

            foreach (var item in rootProps)
            {
                if (item.Value is double)
                {
                    if (object.Equals(item.Value, errorValue))
                    {
                        string valDes = "无效的属性值:" + item.Key.ToString();
                        if (!bEnableAssert)
                        {
                            System.Console.WriteLine("[Warning] ParametersHandler.VerifyDoubleValue:" + valDes);
                        }
                        
                    }
                }
                else if (item.Value is DObject)
                {
                    VerifyDoubleValue((item.Value as DObject), errorValue);
                }
            }    
        }

        protected DObject m_emptyValues = null;
        protected DObject m_builtinDefaults = null;
        protected DObject m_defaultValues = null;
        /// <summary>
        /// Starts as an empty object rather than null, so the getters can call ContainsKey before
        /// any values are set.
        /// </summary>
        protected DObject m_paramValues = new DObject();
        /// <summary>
        /// Being private, this constructor cannot be called by subclasses, so they must go through
        /// the two-table constructor.
        /// </summary>
        private ParamsHandlerBase() { }
        #region MODULE_PARAMETERS_OPERATION
        /// <summary>
        /// Writes one parameter's sentinel into one table and its built-in default into the other.
        /// Empty names, or a null sentinel together with a null default, are ignored. A type
        /// mismatch only prints a warning and both values are still stored. If one value is null,
        /// that table gets no entry for the key; a missing sentinel means GetIntValue and the other
        /// sentinel getters never consult the defaults.
        /// </summary>
        protected static void AddEmptyDefaultValue(DObject rootEmptyValues, DObject rootBuiltinDefaults, string paramName, object emptyValue, object defaultValue)
        {
            if (string.IsNullOrEmpty(paramName))
            {
                return;
            }

            if (emptyValue == null && defaultValue == null)
            {
                return;
            }

            if (emptyValue != null && defaultValue != null)
            {
                if (!emptyValue.GetType().Equals(defaultValue.GetType()))
                {
                    System.Console.WriteLine("[Warning] ParametersHandlerBase.AddParameter: emptyValue has different type with defaultValue.");
                }
            }

            if (emptyValue != null)
            {
                rootEmptyValues[paramName] = emptyValue;
            }
            if (defaultValue != null)
            {
                rootBuiltinDefaults[paramName] = defaultValue;
            }
        }
        #endregion
    }
}
