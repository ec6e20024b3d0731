/*
 * Groups the program's enumerations in one static class and adds GetDescription, an extension on
 * any Enum that returns the text of a member's Description attribute. CentroBusquedas,
 * TipoAlternativa and TipoPlatos give that text on every member. The other enums have none, so
 * GetDescription returns null for all their values.
 */
using System;
using System.ComponentModel;

namespace TalteTec
{
    public static class Listados
    {
        /// <summary>
        /// Each member's Description holds the Spanish label that GetDescription returns; for
        /// example, Notas gives "Notas de Crédito y Débito".
        /// </summary>
        public enum CentroBusquedas
        {
            [Description ("Guías de Despacho")]
            GuiasDespacho,

            [Description("Facturas")]
            Facturas,

            [Description("Notas de Crédito y Débito")]
            Notas,

            [Description ("Cotizaciones")]
            Cotizaciones,
            
            [Description ("Listado de Precios")]
            ListadoPrecios,

            [Description("Productos Vendidos")]
            ProductosVendidos,

            [Description("Clientes")]
            Clientes,

            [Description("Productos")]
            Productos,
            
            [Description("Productos Formato")]
            ProductosFormatos,

            [Description("Pedidos")]
            Pedidos
        }
        public enum MovimientoInventario
        {
            Entrada,
            Salida
        }

        public enum Opciones
        {
            Insertar,
            Actualizar,
            Eliminar,
            Anular,
            Imprimir,
            Ver,
            Admin,
            Rango,
            FinesSemana
        }

        /// <summary>
        /// Economica is labelled "Económica", so display text for this enum comes from
        /// GetDescription rather than from ToString.
        /// </summary>
        public enum TipoAlternativa
        {
            [Description("Económica")]
            Economica,
            
            [Description("Normal")]
            Normal,
            
            [Description("Premium")]
            Premium
        }

        public enum TipoBusqueda
        {
            Cliente,
            Contacto,
            Cotización,
            DetalleCotización,
            GuiaDespacho,
            DetalleGuia,
            Factura,
            FacturaManual,
            DetalleFactura,
            FacturaPendienteImpresion,
            Nota,
            DetalleNota,
            PlantillaGuia,
            Pedidos,
            GuiaPedido
        }

        public enum TipoEquipos
        {
            Marmita,
            TurboJet,
            Sarten,
            Horno
        }

        public enum TipoFormato
        {
            Bolsa,
            Bandeja
        }

        public enum TipoPlatos
        {
            [Description ("Entrada")]
            Entrada,
            
            [Description ("Acompañamiento")]
            Acompanamiento,

            [Description ("Plato de Fondo")]
            PlatoFondo,

            [Description ("Postre")]
            Postre,

            [Description("Cena")]
            Cena
        }

        /// <summary>
        /// Works in three lookups: the member name for the value, then the public field of that
        /// name on the enum type, then the DescriptionAttribute on that field. A miss at any step
        /// falls through to null.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            // Get the Description attribute value for the enum value
            Type type = value.GetType();
            // GetName returns null when the value matches no declared member, for example
            // (TipoFormato)5, and the method then returns null without reflecting on any field.
            string name = Enum.GetName(type, value);
            if (name != null)
            {
                System.Reflection.FieldInfo field = type.GetField(name);
                if (field != null)
                {
                    DescriptionAttribute attr =
                           Attribute.GetCustomAttribute(field,
                             typeof(DescriptionAttribute)) as DescriptionAttribute;
                    if (attr != null)
                    {
                        return attr.Description;
                    }
                }
            }
            // Callers get null, not the member name, when the value is undeclared or has no
            // Description, so they need their own fallback.
            return null;
        }
    }
}
