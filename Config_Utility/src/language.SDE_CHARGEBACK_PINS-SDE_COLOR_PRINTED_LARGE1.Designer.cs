namespace Config_Utility {
    using System;
    
    
    internal partial class language {
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de PINs.
        /// </summary>
        internal static string SDE_CHARGEBACK_PINS {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PINS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Precio.
        /// </summary>
        internal static string SDE_CHARGEBACK_PRICE {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Precio negro.
        /// </summary>
        internal static string SDE_CHARGEBACK_PRICE_BLACK {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PRICE_BLACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Precio color.
        /// </summary>
        internal static string SDE_CHARGEBACK_PRICE_COLOR {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PRICE_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Precio impresión gestionada.
        /// </summary>
        internal static string SDE_CHARGEBACK_PRICE_MANAGED {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PRICE_MANAGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Precio de impresión administrada.
        /// </summary>
        internal static string SDE_CHARGEBACK_PRICE_MANAGED1 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PRICE_MANAGED1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Precio por.
        /// </summary>
        internal static string SDE_CHARGEBACK_PRICE_PER {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PRICE_PER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Precio por.
        /// </summary>
        internal static string SDE_CHARGEBACK_PRICE_PER1 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PRICE_PER1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Precio total.
        /// </summary>
        internal static string SDE_CHARGEBACK_PRICE_PER2 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PRICE_PER2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Precio de ahorro.
        /// </summary>
        internal static string SDE_CHARGEBACK_PRICE_SAVINGS {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PRICE_SAVINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Precio total en color.
        /// </summary>
        internal static string SDE_CHARGEBACK_PRICE_TOTAL1 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PRICE_TOTAL1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de usos.
        /// </summary>
        internal static string SDE_CHARGEBACK_USAGE_MODE {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_USAGE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Tipo de gráfico.
        /// </summary>
        internal static string SDE_CHART_TYPE {
            get {
                return ResourceManager.GetString("SDE_CHART_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Tipo de chasis.
        /// </summary>
        internal static string SDE_CHASSIS_TYPE {
            get {
                return ResourceManager.GetString("SDE_CHASSIS_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Consultar.
        /// </summary>
        internal static string SDE_CHECK {
            get {
                return ResourceManager.GetString("SDE_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobar órdenes.
        /// </summary>
        internal static string SDE_CHECK_COMMANDS {
            get {
                return ResourceManager.GetString("SDE_CHECK_COMMANDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobar a cada.
        /// </summary>
        internal static string SDE_CHECK_COMMANDS_EVERY {
            get {
                return ResourceManager.GetString("SDE_CHECK_COMMANDS_EVERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobar el cumplimiento de las normas con..
        /// </summary>
        internal static string SDE_CHECK_COMPLIANCE_AGAINST {
            get {
                return ResourceManager.GetString("SDE_CHECK_COMPLIANCE_AGAINST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobando compatibilidad con "{0}" ({1} de {2}).
        /// </summary>
        internal static string SDE_CHECK_COMPLIANCE_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_CHECK_COMPLIANCE_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobar si hay duplicados.
        /// </summary>
        internal static string SDE_CHECK_DUPLICATES {
            get {
                return ResourceManager.GetString("SDE_CHECK_DUPLICATES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Ver eficacia.
        /// </summary>
        internal static string SDE_CHECK_EFFECTIVENESS {
            get {
                return ResourceManager.GetString("SDE_CHECK_EFFECTIVENESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprueba la efectividad del plan..
        /// </summary>
        internal static string SDE_CHECK_EFFECTIVENESS_PLAN {
            get {
                return ResourceManager.GetString("SDE_CHECK_EFFECTIVENESS_PLAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprueba la efectividad de los dispositivos seleccionados..
        /// </summary>
        internal static string SDE_CHECK_EFFECTIVENESS_SELECTED {
            get {
                return ResourceManager.GetString("SDE_CHECK_EFFECTIVENESS_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobar cada.
        /// </summary>
        internal static string SDE_CHECK_EVERY {
            get {
                return ResourceManager.GetString("SDE_CHECK_EVERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Compruebe la instalación de la característica.
        /// </summary>
        internal static string SDE_CHECK_FEATURE_INSTALLATION {
            get {
                return ResourceManager.GetString("SDE_CHECK_FEATURE_INSTALLATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Consultar ahora.
        /// </summary>
        internal static string SDE_CHECK_NOW {
            get {
                return ResourceManager.GetString("SDE_CHECK_NOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobar los correos del sistema.
        /// </summary>
        internal static string SDE_CHECK_QUEUE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_CHECK_QUEUE_PRINTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobación del estado de Obrefen CentreWare Web..
        /// </summary>
        internal static string SDE_CHECK_REMOTE_XAM {
            get {
                return ResourceManager.GetString("SDE_CHECK_REMOTE_XAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Consultar las actualizaciones.
        /// </summary>
        internal static string SDE_CHECK_UPDATES {
            get {
                return ResourceManager.GetString("SDE_CHECK_UPDATES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobar si los dispositivos se están comunicando..
        /// </summary>
        internal static string SDE_CHECK_WHETHER_DEVICES {
            get {
                return ResourceManager.GetString("SDE_CHECK_WHETHER_DEVICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobar si los dispositivos se están comunicando y aceptan el protocolo SNMP (Simple Network Management Protocol)..
        /// </summary>
        internal static string SDE_CHECK_WHETHER_DEVICES1 {
            get {
                return ResourceManager.GetString("SDE_CHECK_WHETHER_DEVICES1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobados {0}.
        /// </summary>
        internal static string SDE_CHECKED_DATA_ELEMENTS {
            get {
                return ResourceManager.GetString("SDE_CHECKED_DATA_ELEMENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Obrefen CentreWare Web comprobado correctamente.
        /// </summary>
        internal static string SDE_CHECKED_REMOTE_XAM {
            get {
                return ResourceManager.GetString("SDE_CHECKED_REMOTE_XAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobando privilegios de administrador....
        /// </summary>
        internal static string SDE_CHECKING_ADMINISTRATOR_PRIVILEGES {
            get {
                return ResourceManager.GetString("SDE_CHECKING_ADMINISTRATOR_PRIVILEGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Comprobando controlador de red....
        /// </summary>
        internal static string SDE_CHECKING_NETWORK_CONTROLLER {
            get {
                return ResourceManager.GetString("SDE_CHECKING_NETWORK_CONTROLLER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Chennai;Kolkata;Mumbai;New Delhi.
        /// </summary>
        internal static string SDE_CHENNAI_KOLKATA_MUMBAI {
            get {
                return ResourceManager.GetString("SDE_CHENNAI_KOLKATA_MUMBAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de chihuahua La Paz.
        /// </summary>
        internal static string SDE_CHIHUAHUA_LA_PAZ {
            get {
                return ResourceManager.GetString("SDE_CHIHUAHUA_LA_PAZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de chihuahua La Paz MX.
        /// </summary>
        internal static string SDE_CHIHUAHUA_LA_PAZ1 {
            get {
                return ResourceManager.GetString("SDE_CHIHUAHUA_LA_PAZ1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de chihuahua_la_paz.
        /// </summary>
        internal static string SDE_CHIHUAHUA_LA_PAZ2 {
            get {
                return ResourceManager.GetString("SDE_CHIHUAHUA_LA_PAZ2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Chile.
        /// </summary>
        internal static string SDE_CHILE {
            get {
                return ResourceManager.GetString("SDE_CHILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de China.
        /// </summary>
        internal static string SDE_CHINA {
            get {
                return ResourceManager.GetString("SDE_CHINA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Chino.
        /// </summary>
        internal static string SDE_CHINESE {
            get {
                return ResourceManager.GetString("SDE_CHINESE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Chino (Pinyin).
        /// </summary>
        internal static string SDE_CHINESE_PINYIN {
            get {
                return ResourceManager.GetString("SDE_CHINESE_PINYIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Elegir columnas para vista.
        /// </summary>
        internal static string SDE_CHOOSE_COLUMNS_VIEW {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_COLUMNS_VIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Elegir conjunto de configuración.
        /// </summary>
        internal static string SDE_CHOOSE_CONFIGURATION_SET {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_CONFIGURATION_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Elija Crear de impresora.
        /// </summary>
        internal static string SDE_CHOOSE_CREATE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_CREATE_PRINTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Elija el dispositivo para obtener el listado de componentes.
        /// </summary>
        internal static string SDE_CHOOSE_DEVICE {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_DEVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Seleccione el archivo de importación o inserte las direcciones IP en la caja de texto siguiente, de forma separada por &quot;; &quot;..
        /// </summary>
        internal static string SDE_CHOOSE_FILE_IMPORT {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_FILE_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Seleccione los servidores NetWare.
        /// </summary>
        internal static string SDE_CHOOSE_NETWARE_SERVERS {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_NETWARE_SERVERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Seleccionar red.
        /// </summary>
        internal static string SDE_CHOOSE_NETWORK {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_NETWORK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Podrá elegir desde qué red serán detectados los dispositivos..
        /// </summary>
        internal static string SDE_CHOOSE_NETWORK_FROM {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_NETWORK_FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Escoja el tipo de impresora que desea instalar.
        /// </summary>
        internal static string SDE_CHOOSE_PRINTER_TYPE {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_PRINTER_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Seleccione la resolución de la línea..
        /// </summary>
        internal static string SDE_CHOOSE_RESOLUTION {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_RESOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Seleccione la resolución.
        /// </summary>
        internal static string SDE_CHOOSE_RESOLUTION1 {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_RESOLUTION1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Elija el procedimiento almacenado que se utilizará para actualizar las bases de datos sincronizadas..
        /// </summary>
        internal static string SDE_CHOOSE_STORED_PROCEDURE {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_STORED_PROCEDURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Seleccione la subred desde la que desea detectar dispositivos..
        /// </summary>
        internal static string SDE_CHOOSE_SUBNET_FROM {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_SUBNET_FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Elija whether a exportar la búsqueda (columnas)..
        /// </summary>
        internal static string SDE_CHOOSE_WHETHER_EXPORT {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_WHETHER_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Ciudad.
        /// </summary>
        internal static string SDE_CITY {
            get {
                return ResourceManager.GetString("SDE_CITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Hora de limpieza.
        /// </summary>
        internal static string SDE_CLEANUP_TIME {
            get {
                return ResourceManager.GetString("SDE_CLEANUP_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar.
        /// </summary>
        internal static string SDE_CLEAR {
            get {
                return ResourceManager.GetString("SDE_CLEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Clear Action Log.
        /// </summary>
        internal static string SDE_CLEAR_ACTION_LOG {
            get {
                return ResourceManager.GetString("SDE_CLEAR_ACTION_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar todo.
        /// </summary>
        internal static string SDE_CLEAR_ALL {
            get {
                return ResourceManager.GetString("SDE_CLEAR_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar todo.
        /// </summary>
        internal static string SDE_CLEAR_ALL_2 {
            get {
                return ResourceManager.GetString("SDE_CLEAR_ALL_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar todos los dispositivos.
        /// </summary>
        internal static string SDE_CLEAR_ALL_DEVICES {
            get {
                return ResourceManager.GetString("SDE_CLEAR_ALL_DEVICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar las alertas de todos los dispositivos.
        /// </summary>
        internal static string SDE_CLEAR_ALL_TRAPS {
            get {
                return ResourceManager.GetString("SDE_CLEAR_ALL_TRAPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar base de datos.
        /// </summary>
        internal static string SDE_CLEAR_DATABASE {
            get {
                return ResourceManager.GetString("SDE_CLEAR_DATABASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar base de datos ahora.
        /// </summary>
        internal static string SDE_CLEAR_DATABASE_NOW {
            get {
                return ResourceManager.GetString("SDE_CLEAR_DATABASE_NOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar registro de eventos.
        /// </summary>
        internal static string SDE_CLEAR_EVENT_LOG {
            get {
                return ResourceManager.GetString("SDE_CLEAR_EVENT_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Claro Filtro.
        /// </summary>
        internal static string SDE_CLEAR_FILTER {
            get {
                return ResourceManager.GetString("SDE_CLEAR_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar datos históricos.
        /// </summary>
        internal static string SDE_CLEAR_HISTORICAL_DATA {
            get {
                return ResourceManager.GetString("SDE_CLEAR_HISTORICAL_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar datos históricos después.
        /// </summary>
        internal static string SDE_CLEAR_HISTORICAL_DATA1 {
            get {
                return ResourceManager.GetString("SDE_CLEAR_HISTORICAL_DATA1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de El intervalo debe ser superior o igual a 7 y como máximo 90 días.
        /// </summary>
        internal static string SDE_CLEAR_INTERVAL_MUST {
            get {
                return ResourceManager.GetString("SDE_CLEAR_INTERVAL_MUST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de El intervalo no debe ser mayor a 14 días..
        /// </summary>
        internal static string SDE_CLEAR_INTERVAL_MUST1 {
            get {
                return ResourceManager.GetString("SDE_CLEAR_INTERVAL_MUST1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Despejar la lista cuando.
        /// </summary>
        internal static string SDE_CLEAR_LIST_WHEN {
            get {
                return ResourceManager.GetString("SDE_CLEAR_LIST_WHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Despejar registro.
        /// </summary>
        internal static string SDE_CLEAR_LOG {
            get {
                return ResourceManager.GetString("SDE_CLEAR_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Clear ahora.
        /// </summary>
        internal static string SDE_CLEAR_NOW {
            get {
                return ResourceManager.GetString("SDE_CLEAR_NOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Más de.
        /// </summary>
        internal static string SDE_CLEAR_OLDER_THAN {
            get {
                return ResourceManager.GetString("SDE_CLEAR_OLDER_THAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar normativa de impresión.
        /// </summary>
        internal static string SDE_CLEAR_PRINT_POLICY {
            get {
                return ResourceManager.GetString("SDE_CLEAR_PRINT_POLICY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar los trabajos en cola.
        /// </summary>
        internal static string SDE_CLEAR_QUEUED {
            get {
                return ResourceManager.GetString("SDE_CLEAR_QUEUED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar trabajos en cola las impresoras seleccionadas.
        /// </summary>
        internal static string SDE_CLEAR_SELECTED_QUEUED {
            get {
                return ResourceManager.GetString("SDE_CLEAR_SELECTED_QUEUED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar trabajos en cola las impresoras seleccionadas (llegando a ellos).
        /// </summary>
        internal static string SDE_CLEAR_SELECTED_QUEUED1 {
            get {
                return ResourceManager.GetString("SDE_CLEAR_SELECTED_QUEUED1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar alertas de los dispositivos seleccionados.
        /// </summary>
        internal static string SDE_CLEAR_SELECTED_TRAPS {
            get {
                return ResourceManager.GetString("SDE_CLEAR_SELECTED_TRAPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Para borrar.
        /// </summary>
        internal static string SDE_CLEAR_TO_CC {
            get {
                return ResourceManager.GetString("SDE_CLEAR_TO_CC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar registro de transacciones.
        /// </summary>
        internal static string SDE_CLEAR_TRANSACTION_LOG {
            get {
                return ResourceManager.GetString("SDE_CLEAR_TRANSACTION_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrar todas las alertas del servidor.
        /// </summary>
        internal static string SDE_CLEAR_TRAPS_SERVER {
            get {
                return ResourceManager.GetString("SDE_CLEAR_TRAPS_SERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Servicios Obrefen despejadas.
        /// </summary>
        internal static string SDE_CLEAR_OBREFEN_SERVICES {
            get {
                return ResourceManager.GetString("SDE_CLEAR_OBREFEN_SERVICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Registro borra de acción.
        /// </summary>
        internal static string SDE_CLEARED_ACTION_LOG {
            get {
                return ResourceManager.GetString("SDE_CLEARED_ACTION_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrados todos los ordenadores.
        /// </summary>
        internal static string SDE_CLEARED_ALL_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_CLEARED_ALL_COMPUTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de borran todos los datos históricos.
        /// </summary>
        internal static string SDE_CLEARED_ALL_HISTORICAL {
            get {
                return ResourceManager.GetString("SDE_CLEARED_ALL_HISTORICAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Borrados todas las impresoras.
        /// </summary>
        internal static string SDE_CLEARED_ALL_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_CLEARED_ALL_PRINTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Cola borra descubrimiento.
        /// </summary>
        internal static string SDE_CLEARED_DISCOVERY_QUEUE {
            get {
                return ResourceManager.GetString("SDE_CLEARED_DISCOVERY_QUEUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Registro borra eventos.
        /// </summary>
        internal static string SDE_CLEARED_EVENT_LOG {
            get {
                return ResourceManager.GetString("SDE_CLEARED_EVENT_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de datos históricos claro.
        /// </summary>
        internal static string SDE_CLEARED_HISTORICAL_DATA {
            get {
                return ResourceManager.GetString("SDE_CLEARED_HISTORICAL_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de impresoras seleccionadas.
        /// </summary>
        internal static string SDE_CLEARED_SELECTED_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_CLEARED_SELECTED_PRINTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de despejar Alertas de dispositivos seleccionados.
        /// </summary>
        internal static string SDE_CLEARING_SELECTED_TRAPS {
            get {
                return ResourceManager.GetString("SDE_CLEARING_SELECTED_TRAPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Haga clic en &quot;Configurar &quot;y elija los datos necesarios..
        /// </summary>
        internal static string SDE_CLICK_CONFIGURE_CHOOSE {
            get {
                return ResourceManager.GetString("SDE_CLICK_CONFIGURE_CHOOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Haga clic en &quot;Continuar &quot; de nuevo una vez que todos los archivos se han comprobado..
        /// </summary>
        internal static string SDE_CLICK_CONTINUE_AGAIN {
            get {
                return ResourceManager.GetString("SDE_CLICK_CONTINUE_AGAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Haga clic en la opción &apos;Detectar entradas inactivas DNS only&apos; (Sólo detectar entradas DNS inactivas) para buscar en su red entradas DNS no asociadas a ningún dispositivo físico o computador..
        /// </summary>
        internal static string SDE_CLICK_DEAD_ENTRIES {
            get {
                return ResourceManager.GetString("SDE_CLICK_DEAD_ENTRIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Haga clic aquí.
        /// </summary>
        internal static string SDE_CLICK_HERE {
            get {
                return ResourceManager.GetString("SDE_CLICK_HERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Haga clic aquí para ver los datos que están en conflicto con la ubicación y los datos almacenados en la base de datos..
        /// </summary>
        internal static string SDE_CLICK_HERE_CONFLICTING {
            get {
                return ResourceManager.GetString("SDE_CLICK_HERE_CONFLICTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Haga clic aquí para ver los detalles..
        /// </summary>
        internal static string SDE_CLICK_HERE_DETAILS {
            get {
                return ResourceManager.GetString("SDE_CLICK_HERE_DETAILS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de View.
        /// </summary>
        internal static string SDE_CLICK_HERE_VIEW2 {
            get {
                return ResourceManager.GetString("SDE_CLICK_HERE_VIEW2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Haga clic en &apos;Inténtelo de nuevo&apos; para seleccionar los conjuntos de la configuración que deben aplicarse a los dispositivos..
        /// </summary>
        internal static string SDE_CLICK_TRY_AGAIN {
            get {
                return ResourceManager.GetString("SDE_CLICK_TRY_AGAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Haciendo clic en &quot;Añadir cargas&quot; que sea capaz de añadir directorios de red a los que desea travel ver el uso..
        /// </summary>
        internal static string SDE_CLICKING_ADD_UPLOADS {
            get {
                return ResourceManager.GetString("SDE_CLICKING_ADD_UPLOADS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Ordenador.
        /// </summary>
        internal static string SDE_CLIENT_MACHINE {
            get {
                return ResourceManager.GetString("SDE_CLIENT_MACHINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Nombre del equipo.
        /// </summary>
        internal static string SDE_CLIENT_MACHINE_NAME {
            get {
                return ResourceManager.GetString("SDE_CLIENT_MACHINE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Haga clic.
        /// </summary>
        internal static string SDE_CLIP {
            get {
                return ResourceManager.GetString("SDE_CLIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Clon.
        /// </summary>
        internal static string SDE_CLONE {
            get {
                return ResourceManager.GetString("SDE_CLONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Archivo de clonación.
        /// </summary>
        internal static string SDE_CLONE_FILE {
            get {
                return ResourceManager.GetString("SDE_CLONE_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Activado por archivo.
        /// </summary>
        internal static string SDE_CLONE_FILE_ENABLED {
            get {
                return ResourceManager.GetString("SDE_CLONE_FILE_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Impresoras clon.
        /// </summary>
        internal static string SDE_CLONE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_CLONE_PRINTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Resultados del clon.
        /// </summary>
        internal static string SDE_CLONE_RESULTS {
            get {
                return ResourceManager.GetString("SDE_CLONE_RESULTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Clon de ajustes de varios dispositivos.
        /// </summary>
        internal static string SDE_CLONE_SETTINGS_MULTIPLE {
            get {
                return ResourceManager.GetString("SDE_CLONE_SETTINGS_MULTIPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Primer paso: Seleccione la impresora que desea clonar..
        /// </summary>
        internal static string SDE_CLONE_STEP_1 {
            get {
                return ResourceManager.GetString("SDE_CLONE_STEP_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Tercer paso: Elija el conjunto de configuración que desea clonar..
        /// </summary>
        internal static string SDE_CLONE_STEP_3 {
            get {
                return ResourceManager.GetString("SDE_CLONE_STEP_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Las impresoras clonadas.
        /// </summary>
        internal static string SDE_CLONED_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_CLONED_PRINTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Clonación fallaron? No se pueden clonar los dispositivos son apagados o desconectados..
        /// </summary>
        internal static string SDE_CLONING_FAILED_CANNOT {
            get {
                return ResourceManager.GetString("SDE_CLONING_FAILED_CANNOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Cerrar.
        /// </summary>
        internal static string SDE_CLOSE {
            get {
                return ResourceManager.GetString("SDE_CLOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Cerrar pantalla completa.
        /// </summary>
        internal static string SDE_CLOSE_FULL_SCREEN {
            get {
                return ResourceManager.GetString("SDE_CLOSE_FULL_SCREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Cerrado.
        /// </summary>
        internal static string SDE_CLOSED {
            get {
                return ResourceManager.GetString("SDE_CLOSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Gráfico de columnas agrupadas.
        /// </summary>
        internal static string SDE_CLUSTERED_COLUMN_CHART {
            get {
                return ResourceManager.GetString("SDE_CLUSTERED_COLUMN_CHART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Inicio en frío.
        /// </summary>
        internal static string SDE_COLD_START {
            get {
                return ResourceManager.GetString("SDE_COLD_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Colapsar Todo.
        /// </summary>
        internal static string SDE_COLLAPSE_ALL {
            get {
                return ResourceManager.GetString("SDE_COLLAPSE_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Intercalador.
        /// </summary>
        internal static string SDE_COLLATOR {
            get {
                return ResourceManager.GetString("SDE_COLLATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Colectar historial de alertas.
        /// </summary>
        internal static string SDE_COLLECT_ALERT_HISTORY {
            get {
                return ResourceManager.GetString("SDE_COLLECT_ALERT_HISTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Solicitar datos pLock de impresora.
        /// </summary>
        internal static string SDE_COLLECT_PCH {
            get {
                return ResourceManager.GetString("SDE_COLLECT_PCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Recopilamos alertas de ultimos 30 días?.
        /// </summary>
        internal static string SDE_COLLECT_TRAPS_30 {
            get {
                return ResourceManager.GetString("SDE_COLLECT_TRAPS_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Solicitar datos actuales del dispositivo.
        /// </summary>
        internal static string SDE_COLLECT_USAGE_COUNTER {
            get {
                return ResourceManager.GetString("SDE_COLLECT_USAGE_COUNTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Recogidos a las.
        /// </summary>
        internal static string SDE_COLLECTED_AT {
            get {
                return ResourceManager.GetString("SDE_COLLECTED_AT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Intervalo de recopilación.
        /// </summary>
        internal static string SDE_COLLECTION_INTERVAL {
            get {
                return ResourceManager.GetString("SDE_COLLECTION_INTERVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Colon.
        /// </summary>
        internal static string SDE_COLON {
            get {
                return ResourceManager.GetString("SDE_COLON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color.
        /// </summary>
        internal static string SDE_COLOR {
            get {
                return ResourceManager.GetString("SDE_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Contadores blanco y negro.
        /// </summary>
        internal static string SDE_COLOR_BLACK_COUNTS {
            get {
                return ResourceManager.GetString("SDE_COLOR_BLACK_COUNTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Modificación de color a blanco y negro.
        /// </summary>
        internal static string SDE_COLOR_BLACK_MODIFICATION {
            get {
                return ResourceManager.GetString("SDE_COLOR_BLACK_MODIFICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color en función.
        /// </summary>
        internal static string SDE_COLOR_BY_FUNCTION {
            get {
                return ResourceManager.GetString("SDE_COLOR_BY_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color por función.
        /// </summary>
        internal static string SDE_COLOR_BY_FUNCTION1 {
            get {
                return ResourceManager.GetString("SDE_COLOR_BY_FUNCTION1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Colorear por la función:.
        /// </summary>
        internal static string SDE_COLOR_BY_FUNCTION2 {
            get {
                return ResourceManager.GetString("SDE_COLOR_BY_FUNCTION2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Colorear por la función: {0}.
        /// </summary>
        internal static string SDE_COLOR_BY_FUNCTION3 {
            get {
                return ResourceManager.GetString("SDE_COLOR_BY_FUNCTION3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color capaz.
        /// </summary>
        internal static string SDE_COLOR_CAPABLE {
            get {
                return ResourceManager.GetString("SDE_COLOR_CAPABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color Admite.
        /// </summary>
        internal static string SDE_COLOR_CAPABLE1 {
            get {
                return ResourceManager.GetString("SDE_COLOR_CAPABLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Copia de color.
        /// </summary>
        internal static string SDE_COLOR_COPIED {
            get {
                return ResourceManager.GetString("SDE_COLOR_COPIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color Copiado 2 +.
        /// </summary>
        internal static string SDE_COLOR_COPIED_21 {
            get {
                return ResourceManager.GetString("SDE_COLOR_COPIED_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color copiado impresiones.
        /// </summary>
        internal static string SDE_COLOR_COPIED_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_COLOR_COPIED_IMPRESSIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Copiado Impresiones en color 2 +.
        /// </summary>
        internal static string SDE_COLOR_COPIED_IMPRESSIONS1 {
            get {
                return ResourceManager.GetString("SDE_COLOR_COPIED_IMPRESSIONS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Tamaño del medio color copiado.
        /// </summary>
        internal static string SDE_COLOR_COPIED_LARGE {
            get {
                return ResourceManager.GetString("SDE_COLOR_COPIED_LARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Copiado a color de material Tamaño 2 +.
        /// </summary>
        internal static string SDE_COLOR_COPIED_LARGE1 {
            get {
                return ResourceManager.GetString("SDE_COLOR_COPIED_LARGE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Copia de color.
        /// </summary>
        internal static string SDE_COLOR_COPY {
            get {
                return ResourceManager.GetString("SDE_COLOR_COPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color Copiar cuenta.
        /// </summary>
        internal static string SDE_COLOR_COPY_COUNT {
            get {
                return ResourceManager.GetString("SDE_COLOR_COPY_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Cuenta de copia a color.
        /// </summary>
        internal static string SDE_COLOR_COPY_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_COLOR_COPY_COUNT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Fax en color.
        /// </summary>
        internal static string SDE_COLOR_FAX_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_COLOR_FAX_IMPRESSIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Impresiones de color.
        /// </summary>
        internal static string SDE_COLOR_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_COLOR_IMPRESSIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Impresiones en color debe ser mayor o igual a 300..
        /// </summary>
        internal static string SDE_COLOR_IMPRESSIONS_MUST {
            get {
                return ResourceManager.GetString("SDE_COLOR_IMPRESSIONS_MUST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Impresiones en color debe ser mayor o igual a 75..
        /// </summary>
        internal static string SDE_COLOR_IMPRESSIONS_MUST1 {
            get {
                return ResourceManager.GetString("SDE_COLOR_IMPRESSIONS_MUST1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Impresiones en color por hora.
        /// </summary>
        internal static string SDE_COLOR_IMPRESSIONS_UNIT {
            get {
                return ResourceManager.GetString("SDE_COLOR_IMPRESSIONS_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Medio color.
        /// </summary>
        internal static string SDE_COLOR_LARGE {
            get {
                return ResourceManager.GetString("SDE_COLOR_LARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color copiado grande.
        /// </summary>
        internal static string SDE_COLOR_LARGE_COPIED {
            get {
                return ResourceManager.GetString("SDE_COLOR_LARGE_COPIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Tamaño del medio Impresiones en color.
        /// </summary>
        internal static string SDE_COLOR_LARGE_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_COLOR_LARGE_IMPRESSIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Página de tamaño grande las impresiones en color.
        /// </summary>
        internal static string SDE_COLOR_LARGE_IMPRESSIONS1 {
            get {
                return ResourceManager.GetString("SDE_COLOR_LARGE_IMPRESSIONS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Carta color impresiones  ( {0} ).
        /// </summary>
        internal static string SDE_COLOR_LARGE_IMPRESSIONS2 {
            get {
                return ResourceManager.GetString("SDE_COLOR_LARGE_IMPRESSIONS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color de la letra de las impresiones:.
        /// </summary>
        internal static string SDE_COLOR_LARGE_IMPRESSIONS3 {
            get {
                return ResourceManager.GetString("SDE_COLOR_LARGE_IMPRESSIONS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Tamaño del medio color impreso.
        /// </summary>
        internal static string SDE_COLOR_LARGE_PRINTED {
            get {
                return ResourceManager.GetString("SDE_COLOR_LARGE_PRINTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color Level2.
        /// </summary>
        internal static string SDE_COLOR_LEVEL_2 {
            get {
                return ResourceManager.GetString("SDE_COLOR_LEVEL_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color Level3.
        /// </summary>
        internal static string SDE_COLOR_LEVEL_3 {
            get {
                return ResourceManager.GetString("SDE_COLOR_LEVEL_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Contadores a color y blanco y negro.
        /// </summary>
        internal static string SDE_COLOR_MONOCHROME_COUNTS {
            get {
                return ResourceManager.GetString("SDE_COLOR_MONOCHROME_COUNTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color recuento de páginas.
        /// </summary>
        internal static string SDE_COLOR_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SDE_COLOR_PAGE_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Color Imprimir.
        /// </summary>
        internal static string SDE_COLOR_PRINT {
            get {
                return ResourceManager.GetString("SDE_COLOR_PRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Imprimir color recuento.
        /// </summary>
        internal static string SDE_COLOR_PRINT_COUNT {
            get {
                return ResourceManager.GetString("SDE_COLOR_PRINT_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Imprimir recuento de color.
        /// </summary>
        internal static string SDE_COLOR_PRINT_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_COLOR_PRINT_COUNT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Impresión en color.
        /// </summary>
        internal static string SDE_COLOR_PRINTED {
            get {
                return ResourceManager.GetString("SDE_COLOR_PRINTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Impreso 2 + color.
        /// </summary>
        internal static string SDE_COLOR_PRINTED_21 {
            get {
                return ResourceManager.GetString("SDE_COLOR_PRINTED_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Impresión Impresiones de color.
        /// </summary>
        internal static string SDE_COLOR_PRINTED_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_COLOR_PRINTED_IMPRESSIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Impreso Impresiones en color 2 +.
        /// </summary>
        internal static string SDE_COLOR_PRINTED_IMPRESSIONS1 {
            get {
                return ResourceManager.GetString("SDE_COLOR_PRINTED_IMPRESSIONS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Tamaño del material para imprimir en color.
        /// </summary>
        internal static string SDE_COLOR_PRINTED_LARGE {
            get {
                return ResourceManager.GetString("SDE_COLOR_PRINTED_LARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hace coincidir una cadena de caracteres de búsqueda de Impreso de gran tamaño de color 2 +.
        /// </summary>
        internal static string SDE_COLOR_PRINTED_LARGE1 {
            get {
                return ResourceManager.GetString("SDE_COLOR_PRINTED_LARGE1", resourceCulture);
            }
        }
    }
}
