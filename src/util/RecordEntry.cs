/*
 * Holds one view's saved reading record and password, as kept in Record's map and file.
 */
using System;

namespace LocalManga.util
{
    class RecordEntry
    {
        public String record;
        public String passwd;

        public RecordEntry(String record, String passwd)
        {
            this.record = record;
            this.passwd = passwd;
        }
    }
}
