/* The categories for the menu slots' lists (clsGlobal.m_DataAccess.GetLocaleQuery). */
SELECT CATEGORY_ID, CATEGORY_NAME, CATEGORY_PROGRESS, SUBCATEGORY_PROGRESS FROM CATEGORY ORDER BY CATEGORY_ID
