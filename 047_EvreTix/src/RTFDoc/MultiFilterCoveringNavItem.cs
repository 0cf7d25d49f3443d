using System.Collections.Generic;
using ZvitInterface;

namespace EvreTix.RTFDoc {
    /// <summary>
    /// Класс для применения множественной фильтрации статусов документа в блоках с документами
    /// </summary>
    internal class MultiFilterCoveringNavItem {

        #region методы для работы с отобранными статусами

        #region статусы


        /// <summary>
        /// Состояние документа
        /// </summary>
        private List<DocSendStt> _States;

        /// <summary>
        /// вернуть состояние документа. при статусе до (16) возвращает еще и отправку.
        /// иначе просто состояние
        /// </summary>
        public List<DocSendStt> States {
            get {
                // When ok_before is selected without ok, ok is appended to the stored list itself,
                // so the change persists and the list returned is the same instance later calls
                // see.
                if( _States != null && _States.Contains( DocSendStt.ok_before ) && !_States.Contains( DocSendStt.ok ) ) {
                    _States.Add( DocSendStt.ok );
                }

                return _States;
            }
        }

        /// <summary>
        /// очищает состояние
        /// </summary>
        public void ClearStates() {
            // Null, not an empty list, means no state filter; callers of States receive null until
            // AddState runs again.
            _States = null;
        }

        /// <summary>
        /// Добавить состояние
        /// </summary>
        public void AddState( DocSendStt stt ) {
            if( _States == null ) {
                _States = new List<DocSendStt>();
            }
            // Duplicates are not checked, so adding the same state twice keeps both entries.
            _States.Add( stt );
        }
        #endregion

        #region приоритет (срочно)

        /// <summary>
        /// Статусы
        /// </summary>
        private List<DocStatus> _Statuses;

        /// <summary>
        /// Вернуть статусы статусы
        /// </summary>
        public List<DocStatus> Statuses {
            get {
                return _Statuses;
            }
        }
        
        /// <summary>
        /// очищает статусы
        /// </summary>
        public void ClearStatuses() {
            // Resetting to null makes Statuses return null, the same as never having selected a
            // priority.
            _Statuses = null;
        }


        /// <summary>
        /// Добавить статус
        /// </summary>
        public void AddStatus( DocStatus status ) {
            if( _Statuses == null ) {
                _Statuses = new List<DocStatus>();
            }
            _Statuses.Add( status );
        }
        #endregion

        #region накладные

        /// <summary>
        /// Статусы отправки накладной
        /// </summary>
        private List<NaklSendDpaStatus> _NaklSendDpaStatuses;

        /// <summary>
        /// Вернуть статусы отправки накладной
        /// </summary>
        public List<NaklSendDpaStatus> NaklSendDpaStatuses {
            get {
                // While ok_before is among the selected states, waybill statuses are hidden and
                // null is returned, even though the stored list is kept and reappears once
                // ok_before is cleared.
                if( _States != null && _States.Contains( DocSendStt.ok_before ) ) {
                    return null;
                }
                return _NaklSendDpaStatuses;
            }
        }


        /// <summary>
        /// Добавить статус отправки накладной
        /// </summary>
        public void AddNaklStatus( NaklSendDpaStatus naklStatus ) {
            if( _NaklSendDpaStatuses == null ) {
                _NaklSendDpaStatuses = new List<NaklSendDpaStatus>();
            }
            _NaklSendDpaStatuses.Add( naklStatus );
        }

        /// <summary>
        /// очищает статусы состояния отправки накладной
        /// </summary>
        public void ClearNaklStts() {
            _NaklSendDpaStatuses = null;
        }

        #endregion

        /// <summary>
        /// Очистить все
        /// </summary>
        public void Clear() {
            // Each list is reset to null rather than emptied, matching the separate Clear methods.
            _States = null;
            _Statuses = null;
            _NaklSendDpaStatuses = null;
        }
        #endregion
    }
}
