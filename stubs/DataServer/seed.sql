-- 商店网络数据服务的替身的种子数据：每次启动时重新写入。
INSERT INTO JRJC_Customer VALUES
 ('C0001', 'demouser', 'demo123', '1', 500, '张三', '北京', '朝阳区', '建国路 88 号', '13800000001', 'demo@example.com', '100020', '2035-12-31 00:00:00', 0, '0'),
 ('C0002', 'frozenuser', 'demo123', '1', 200, '李四', '上海', '浦东新区', '世纪大道 100 号', '13800000002', 'frozen@example.com', '200120', '2035-12-31 00:00:00', 0, '1'),
 ('C0003', 'expireduser', 'demo123', '2', 100, '王五', '广州', '天河区', '天河路 1 号', '13800000003', 'expired@example.com', '510620', '2020-01-01 00:00:00', 0, '0');
INSERT INTO New_CustomerGrade VALUES (1, '1', '普通会员', 1, 1, '', ''), (2, '2', 'VIP会员', 0.9, 0.9, '', '');
INSERT INTO NEW_BigType VALUES ('1', '数码冲印', '照片冲印', '', 'True');
INSERT INTO NEW_Format VALUES (1, '5寸', '0', '1'), (2, '6寸', '0', '1'), (3, '7寸', '0', '1');
INSERT INTO NEW_Price VALUES (1, 1, 0.5, 1), (2, 2, 0.8, 1), (3, 3, 1.5, 1);
INSERT INTO NEW_Province VALUES (1, '北京', '11', 1), (2, '上海', '31', 2), (3, '广东', '44', 3);
INSERT INTO NEW_City VALUES (1, '北京市', '1101', 1, 1), (2, '上海市', '3101', 1, 2), (3, '广州市', '4401', 1, 3),
 (4, '深圳市', '4403', 2, 3);
INSERT INTO NEW_FreighType VALUES (1, '自取', ''), (2, '快递', '');
INSERT INTO NEW_Quickly VALUES (1, '普通', 1, ''), (2, '48小时', 1.2, ''), (3, '24小时加急', 1.5, '');
INSERT INTO NEW_ClippingModel VALUES (1, '满幅裁切'), (2, '留白不裁切');
INSERT INTO New_Fuwu VALUES (1, 0.05);
INSERT INTO New_weight VALUES (1, 1, 5, '5寸'), (2, 2, 8, '6寸'), (3, 3, 12, '7寸');
INSERT INTO NEW_Freight VALUES (1, 1, 2, 10, 5, '1000'), (2, 2, 2, 12, 6, '1000'), (3, 3, 2, 15, 8, '1000');
INSERT INTO NEW_Config VALUES ('127.0.0.1', 'lorlanor', 'lorlanor');
INSERT INTO new_documentspath VALUES (1, '/news/', '/news/index.html', '1', '0', '0', '0', '0');
INSERT INTO new_article VALUES (1, '欢迎使用数码冲印客户端', '简介'), (2, '五一假期照常营业', '简介'),
 (3, '7寸照片特价', '简介'), (4, '已删除的旧消息', '简介');
INSERT INTO new_baseTextInfo VALUES (1, 1, '1', '2024-05-01 10:00:00', '0', '0', '0', '0'),
 (2, 1, '1', '2024-05-02 10:00:00', '0', '0', '0', '0'), (3, 1, '1', '2024-05-03 10:00:00', '0', '0', '0', '0'),
 (4, 1, '1', '2024-04-01 10:00:00', '1', '0', '0', '0');
