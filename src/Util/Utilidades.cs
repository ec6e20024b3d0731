using System;
using System.Windows.Forms;

namespace Util
{
    /// <summary>
    /// Utilidades generales. Las semanas se cuentan como en los informes: empiezan el lunes y la primera
    /// semana del año es la que tiene al menos cuatro días (CalendarWeekRule.FirstFourDayWeek).
    /// </summary>
    public static class Utilidades
    {
        public static void FillAllCells(DataGridView grilla, bool llenar)
        {
            new S_Convertir().FillAllCells(grilla, llenar);
        }

        public static DateTime getPrimerDiaSemana(DateTime fecha)
        {
            return fecha.Date.AddDays(-(((int)fecha.DayOfWeek + 6) % 7));
        }

        public static DateTime getUltimoDiaSemana(DateTime fecha)
        {
            return getPrimerDiaSemana(fecha).AddDays(6);
        }

        public static DateTime getPrimerDiaSemana(int anio, int semana)
        {
            DateTime primerDia = new DateTime(anio, 1, 1);
            // El 1 de enero cae en la semana 1 si es de lunes a jueves; si no, la semana 1 empieza el lunes siguiente.
            DateTime lunes = getPrimerDiaSemana(primerDia);
            if ((primerDia - lunes).Days > 3)
                lunes = lunes.AddDays(7);
            return lunes.AddDays((semana - 1) * 7);
        }

        public static DateTime getUltimoDiaSemana(int anio, int semana)
        {
            return getPrimerDiaSemana(anio, semana).AddDays(6);
        }
    }
}
