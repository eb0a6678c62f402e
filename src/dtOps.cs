/*
 * Checks and converts fixed-width "yyyy-mm-dd hh:mm:ss" date-time strings. chkStr returns false on
 * bad input instead of throwing, while the getFromStr overloads read the same character positions
 * without any checks. Calling chkStr first therefore keeps getFromStr from throwing, and the two
 * overloads differ only in the DateTimeKind they stamp on the result.
 */
using System;

namespace AVL_Plus
{ 
    //Classe com métodos úteis para operar com datas/horas
    public class dtOps
    {

        //Verificar se uma string contém uma data válida no formato: yyyy-mm-dd hh:mm:ss
        public bool chkStr(string str_date)
        {
            // Stays false unless every check below passes, so any failed range check or parse
            // error falls through to return false.
            bool ToReturn = false;

            //Verificar tamanho da string
            if (str_date.Length == 19)
            {
                //Verificar separadores
                if (str_date.Substring(4,1).Equals("-") && str_date.Substring(7,1).Equals("-") && str_date.Substring(10,1).Equals(" ") && str_date.Substring(13,1).Equals(":") && str_date.Substring(16,1).Equals(":"))
                {
                    //Verificar se valores válidos
                    try
                    {
                        // Int16 is wide enough for every field, including a four-digit year.
                        Int16 testInt;

                        //Verificar ano (com certeza que é inválido fora do intervalo 2005 a 3000)
                        testInt = Int16.Parse(str_date.Substring(0, 4));

                        // Accepts years 2005 through 2999 only, so "3000-01-01 00:00:00" is
                        // rejected.
                        if (testInt >= 2005 && testInt < 3000)
                        {
                            //Verificar mês
                            testInt = Int16.Parse(str_date.Substring(5, 2));
                            if (testInt >= 1 && testInt <= 12)
                            {
                                //Verificar dia
                                testInt = Int16.Parse(str_date.Substring(8, 2));
                                // DaysInMonth handles leap years: "2024-02-29 00:00:00" passes,
                                // but "2023-02-29 00:00:00" fails because February 2023 has 28
                                // days.
                                if (testInt >= 1 && testInt <= DateTime.DaysInMonth(Int16.Parse(str_date.Substring(0, 4)), Int16.Parse(str_date.Substring(5, 2))))
                                {
                                    //Verificar hora
                                    testInt = Int16.Parse(str_date.Substring(11, 2));
                                    if (testInt >= 0 && testInt <= 23)
                                    {
                                        //Verificar minutos
                                        testInt = Int16.Parse(str_date.Substring(14, 2));
                                        if (testInt >= 0 && testInt <= 59)
                                        {
                                            //Verificar segundos
                                            testInt = Int16.Parse(str_date.Substring(17, 2));
                                            if (testInt >= 0 && testInt <= 59)
                                            {
                                                //Chegando aqui, consideramos correcta a data introduzida
                                                ToReturn = true;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                    catch
                    {
                        //Could no parse a short
                    }

                }

            }
            
            return ToReturn;
        }

        /// <summary>
        /// Separators are not checked, and a bad digit or an out-of-range value throws from
        /// Convert.ToInt16 or the DateTime constructor, so callers should validate with chkStr
        /// first.
        /// </summary>
        public DateTime getFromStr(String str_dt)
        {
            // Example: "2024-03-05 14:07:09" becomes 5 March 2024 at 14:07:09 with Kind
            // Unspecified, so no time-zone conversion is implied.
            DateTime dt = DateTime.SpecifyKind(new DateTime(Convert.ToInt16(str_dt.Substring(0, 4)), Convert.ToInt16(str_dt.Substring(5, 2)), Convert.ToInt16(str_dt.Substring(8, 2)), Convert.ToInt16(str_dt.Substring(11, 2)), Convert.ToInt16(str_dt.Substring(14, 2)), Convert.ToInt16(str_dt.Substring(17, 2))),DateTimeKind.Unspecified);
            return dt;
        }

        /// <summary>
        /// Same parsing as the overload above, but the caller picks the Kind, for example
        /// DateTimeKind.Utc; SpecifyKind only labels the value and does not shift the clock time.
        /// </summary>
        public DateTime getFromStr(String str_dt, DateTimeKind dtKind)
        {
            DateTime dt = DateTime.SpecifyKind(new DateTime(Convert.ToInt16(str_dt.Substring(0, 4)), Convert.ToInt16(str_dt.Substring(5, 2)), Convert.ToInt16(str_dt.Substring(8, 2)), Convert.ToInt16(str_dt.Substring(11, 2)), Convert.ToInt16(str_dt.Substring(14, 2)), Convert.ToInt16(str_dt.Substring(17, 2))), dtKind);
            return dt;
        }
    }
}
